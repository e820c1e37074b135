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
