-- The site's tables. start.sh makes App_Data/CALDARIO.db from this file when it is missing.

CREATE TABLE SystemData (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  WSTitle TEXT, GcKey TEXT, GcDescp TEXT, EnWSTitle TEXT, EnGcKey TEXT, EnGcDescp TEXT,
  CallPhone TEXT, GcICP TEXT, RegBottom TEXT, UnRegBottom TEXT,
  FontNewsNum INTEGER DEFAULT 10, FontProsNum INTEGER DEFAULT 12, FontDownsNum INTEGER DEFAULT 10,
  FontOthersNum INTEGER DEFAULT 10, IndexNewsNum INTEGER DEFAULT 8, IndexProNum INTEGER DEFAULT 8,
  IndexAboutNum INTEGER DEFAULT 5
);
INSERT INTO SystemData (WSTitle, GcKey, GcDescp, EnWSTitle, EnGcKey, EnGcDescp, CallPhone, GcICP, RegBottom, UnRegBottom)
VALUES ('企业网站', '企业,网站', '企业网站', 'Company Website', 'company,website', 'Company website', '000-00000000', '', '', '');

-- admin
CREATE TABLE Admin (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  UserName TEXT, PassWord TEXT, RoleId INTEGER, IsLock INTEGER DEFAULT 0, LastLoginTime DATETIME
);
CREATE TABLE AdminRoles (ID INTEGER PRIMARY KEY AUTOINCREMENT, RoleName TEXT, RoleDiscp TEXT);
CREATE TABLE AdminPremission (ID INTEGER PRIMARY KEY AUTOINCREMENT, RoleID INTEGER, PageCode TEXT, PValue INTEGER);
CREATE TABLE Module (ID INTEGER PRIMARY KEY AUTOINCREMENT, PageCode TEXT, ModuleName TEXT);
INSERT INTO Module (PageCode, ModuleName) VALUES
  ('LJ0001', '中文新闻分类'), ('LJ0002', '英文新闻分类'), ('LJ0003', '中文新闻'), ('LJ0004', '英文新闻'),
  ('LJ0005', '中文新闻评论'), ('LJ0006', '中文下载分类'), ('LJ0007', '英文下载分类'), ('LJ0008', '中文下载'),
  ('LJ0009', '英文下载'), ('LJ0011', '中文产品分类'), ('LJ0012', '英文产品分类'), ('LJ0013', '中文产品'),
  ('LJ0014', '英文产品'), ('LJ0015', '中文产品评论'), ('LJ0016', '中文其他信息分类'), ('LJ0017', '英文其他信息分类'),
  ('LJ0018', '中文其他信息'), ('LJ0019', '英文其他信息'), ('LJ0020', '中文关于我们'), ('LJ0021', '英文关于我们'),
  ('LJ0022', '网站留言'), ('LJ0024', '管理员'), ('LJ0025', '管理员角色权限'), ('LJ0026', '会员角色'),
  ('LJ0027', '会员'), ('LJ0029', '中文公告'), ('LJ0030', '英文公告'), ('LJ0031', '首页Flash'),
  ('LJ0032', '在线QQ'), ('LJ0033', '友情链接'), ('LJ0034', '网站调查'), ('LJ0035', '导航菜单'),
  ('LJ0036', '网站底部信息'), ('LJ0037', '中文订单'), ('LJ0038', '英文订单');
-- The first admin: user admin, password admin888 (stored as Common.md5(pwd, 16)); its role holds every right.
INSERT INTO AdminRoles (RoleName, RoleDiscp) VALUES ('超级管理员', '拥有全部权限');
INSERT INTO Admin (UserName, PassWord, RoleId, IsLock, LastLoginTime) VALUES ('admin', '469e80d32c0559f8', 1, 0, datetime('now'));
INSERT INTO AdminPremission (RoleID, PageCode, PValue) SELECT 1, PageCode, 30 FROM Module;

-- class trees
CREATE TABLE NewClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ClassName TEXT, ClassTpath TEXT, ClassKey TEXT, ClassDescp TEXT, ClassParentId INTEGER DEFAULT 0,
  ClassOrder INTEGER DEFAULT 0, ClassLeaf INTEGER DEFAULT 1, ClassChildCount INTEGER DEFAULT 0, ClassPath TEXT
);
CREATE TABLE ProClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ClassName TEXT, ClassTpath TEXT, ClassKey TEXT, ClassDescp TEXT, ClassParentId INTEGER DEFAULT 0,
  ClassOrder INTEGER DEFAULT 0, ClassLeaf INTEGER DEFAULT 1, ClassChildCount INTEGER DEFAULT 0, ClassPath TEXT
);
CREATE TABLE DownClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ClassName TEXT, ClassTpath TEXT, ClassKey TEXT, ClassDescp TEXT, ClassParentId INTEGER DEFAULT 0,
  ClassOrder INTEGER DEFAULT 0, ClassLeaf INTEGER DEFAULT 1, ClassChildCount INTEGER DEFAULT 0, ClassPath TEXT
);
CREATE TABLE OtherClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ClassName TEXT, ClassTpath TEXT, ClassKey TEXT, ClassDescp TEXT, ClassParentId INTEGER DEFAULT 0,
  ClassOrder INTEGER DEFAULT 0, ClassLeaf INTEGER DEFAULT 1, ClassChildCount INTEGER DEFAULT 0, ClassPath TEXT
);
CREATE TABLE EnNewClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnClassName TEXT, EnClassTpath TEXT, EnClassKey TEXT, EnClassDescp TEXT, EnClassParentId INTEGER DEFAULT 0,
  EnClassOrder INTEGER DEFAULT 0, EnClassLeaf INTEGER DEFAULT 1, EnClassChildCount INTEGER DEFAULT 0, EnClassPath TEXT
);
CREATE TABLE EnProClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnClassName TEXT, EnClassTpath TEXT, EnClassKey TEXT, EnClassDescp TEXT, EnClassParentId INTEGER DEFAULT 0,
  EnClassOrder INTEGER DEFAULT 0, EnClassLeaf INTEGER DEFAULT 1, EnClassChildCount INTEGER DEFAULT 0, EnClassPath TEXT
);
CREATE TABLE EnDownClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnClassName TEXT, EnClassTpath TEXT, EnClassKey TEXT, EnClassDescp TEXT, EnClassParentId INTEGER DEFAULT 0,
  EnClassOrder INTEGER DEFAULT 0, EnClassLeaf INTEGER DEFAULT 1, EnClassChildCount INTEGER DEFAULT 0, EnClassPath TEXT
);
CREATE TABLE EnOtherClass (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnClassName TEXT, EnClassTpath TEXT, EnClassKey TEXT, EnClassDescp TEXT, EnClassParentId INTEGER DEFAULT 0,
  EnClassOrder INTEGER DEFAULT 0, EnClassLeaf INTEGER DEFAULT 1, EnClassChildCount INTEGER DEFAULT 0, EnClassPath TEXT
);

-- downloads, other information, abouts and affiche
CREATE TABLE Downs (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DClassID INTEGER DEFAULT 0, DClassPath TEXT DEFAULT '', DName TEXT, Softclass TEXT, Language TEXT, DSystem TEXT,
  Hits INTEGER DEFAULT 0, DTemplate TEXT, AddDate DATETIME DEFAULT CURRENT_TIMESTAMP, DContent TEXT, PhotoUrl TEXT,
  DownloadUrl TEXT, FileSize TEXT, DKey TEXT, DDescp TEXT
);
CREATE TABLE EnDowns (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnDClassID INTEGER DEFAULT 0, EnDClassPath TEXT DEFAULT '', EnDName TEXT, EnSoftclass TEXT, EnLanguage TEXT, EnDSystem TEXT,
  EnHits INTEGER DEFAULT 0, EnDTemplate TEXT, EnAddDate DATETIME DEFAULT CURRENT_TIMESTAMP, EnDContent TEXT, EnPhotoUrl TEXT,
  EnDownloadUrl TEXT, EnFileSize TEXT, EnDKey TEXT, EnDDescp TEXT
);
CREATE TABLE DownComment (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DId INTEGER DEFAULT 0, DLanguage INTEGER DEFAULT 1, DTitle TEXT, DContent TEXT, DUserName TEXT, DEmail TEXT,
  DUserIp TEXT, DReContent TEXT, DAddDate DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE OtherInfo (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OtherClassId INTEGER DEFAULT 0, OtherClassPath TEXT DEFAULT '', OtherTitle TEXT, OtherContent TEXT, OtherKey TEXT,
  OtherDescp TEXT, OtherTPlath TEXT, AddDate DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE EnOtherInfo (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnOtherClassId INTEGER DEFAULT 0, EnOtherClassPath TEXT DEFAULT '', EnOtherTitle TEXT, EnOtherContent TEXT, EnOtherKey TEXT,
  EnOtherDescp TEXT, EnOtherTPlath TEXT, EnAddDate DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE Abouts (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Title TEXT, AContent TEXT, TemPlate TEXT, AddDate DATETIME DEFAULT CURRENT_TIMESTAMP, AOrder INTEGER DEFAULT 0
);
CREATE TABLE EnAbouts (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnTitle TEXT, EnContent TEXT, EnTemplate TEXT, EnAddDate DATETIME DEFAULT CURRENT_TIMESTAMP, EnOrderBy INTEGER DEFAULT 0
);
CREATE TABLE Affiche (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Title TEXT, AddDate DATETIME DEFAULT CURRENT_TIMESTAMP, AContent TEXT, AboutUs TEXT
);
CREATE TABLE EnAffiche (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnTitle TEXT, AddDate DATETIME DEFAULT CURRENT_TIMESTAMP, EnContent TEXT, EnAboutUs TEXT
);
