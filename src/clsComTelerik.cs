namespace clsComTelerik
{
    /// <summary>
    /// Telerik helpers of the main window; none is called yet.
    /// </summary>
    public class clsComTelerik { }
}

namespace clsWEB
{
    /// <summary>
    /// The client of the maker's web server; none of its calls is part of this program yet.
    /// </summary>
    public class clsWEB { }
}
