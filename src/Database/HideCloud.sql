create table tb_cloudcontrol (
  lock_googledrive int not null default 0, lock_googledrive_on_logon int not null default 0, googledrive_denyaccess int not null default 0, googledrive_readonly int not null default 1,
  lock_googlefs int not null default 0, lock_googlefs_on_logon int not null default 0, googlefs_denyaccess int not null default 0, googlefs_readonly int not null default 1,
  lock_dropbox int not null default 0, lock_dropbox_on_logon int not null default 0, dropbox_denyaccess int not null default 0, dropbox_readonly int not null default 1,
  lock_onedrive int not null default 0, lock_onedrive_on_logon int not null default 0, onedrive_denyaccess int not null default 0, onedrive_readonly int not null default 1,
  lock_box int not null default 0, lock_box_on_logon int not null default 0, box_denyaccess int not null default 0, box_readonly int not null default 1,
  lock_amazon int not null default 0, lock_amazon_on_logon int not null default 0, amazon_denyaccess int not null default 0, amazon_readonly int not null default 1,
  lock_desktop int not null default 0, lock_desktop_on_logon int not null default 0, desktop_denyaccess int not null default 0, desktop_readonly int not null default 1,
  lock_documents int not null default 0, lock_documents_on_logon int not null default 0, documents_denyaccess int not null default 0, documents_readonly int not null default 1,
  lock_pictures int not null default 0, lock_pictures_on_logon int not null default 0, pictures_denyaccess int not null default 0, pictures_readonly int not null default 1
);
insert into tb_cloudcontrol default values;

create table tb_option (
  autorun int not null default 0, usingidletime int not null default 0, idletime int not null default 10,
  usinghotkey int not null default 0, ctrl int not null default 0, alt int not null default 0, shift int not null default 0, hotkey int not null default 18
);
insert into tb_option default values;
