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
