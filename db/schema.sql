-- 数据库结构：表名 jdzj_<实体>，列名 cxljdzj_<字段>

-- P01 账号、登录与注册（用户、短信记录、第三方账号、主页图片；以及登录时用到的企业、VIP、日志、积分、简历、执照、汇总表）
CREATE TABLE jdzj_user (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uname VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_upwd VARCHAR(64) NOT NULL DEFAULT '',
  cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_wstype INT NOT NULL DEFAULT 0,
  cxljdzj_regip VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_regdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cxljdzj_ischeck INT NOT NULL DEFAULT 0,
  cxljdzj_logindate DATETIME NULL,
  cxljdzj_logincount INT NOT NULL DEFAULT 0,
  cxljdzj_denylogin DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
  cxljdzj_denyloginState INT NOT NULL DEFAULT 0,
  cxljdzj_token VARCHAR(600) NOT NULL DEFAULT '',
  cxljdzj_state INT NOT NULL DEFAULT 0,
  cxljdzj_tuijian INT NOT NULL DEFAULT 0,
  cxljdzj_rpouid INT NOT NULL DEFAULT 0
);
CREATE TABLE jdzj_otheruser (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_openid VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_smsrecord (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_num INT NOT NULL DEFAULT 1,
  cxljdzj_state INT NOT NULL DEFAULT 1,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_cid INT NOT NULL DEFAULT 0,
  cxljdzj_ip VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_code VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '',
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_isuse INT NOT NULL DEFAULT 0,
  cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_zhuyepic (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_pic VARCHAR(200) NOT NULL DEFAULT ''
);
CREATE TABLE jdzj_userbasicinfo (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_name2 VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_photo VARCHAR(200) NOT NULL DEFAULT ''
);
CREATE TABLE jdzj_company (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '',
  cxljdzj_isvip INT NOT NULL DEFAULT 0,
  cxljdzj_vipenddate DATETIME NULL,
  cxljdzj_state INT NOT NULL DEFAULT 0
);
CREATE TABLE jdzj_uservip (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_integral INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_log (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_logType INT NOT NULL DEFAULT 0,
  cxljdzj_logLaiyuan INT NOT NULL DEFAULT 0,
  cxljdzj_logUid INT NOT NULL DEFAULT 0,
  cxljdzj_logName VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_logIp VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_logDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_integralrecord (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_user_id INT NOT NULL DEFAULT 0,
  cxljdzj_status INT NOT NULL DEFAULT 0,
  cxljdzj_rec_Des VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_rec_Integral INT NOT NULL DEFAULT 0,
  cxljdzj_rec_Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_resume (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_refreshdate DATETIME NULL
);
CREATE TABLE jdzj_businesslicense (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_status INT NOT NULL DEFAULT 0
);
CREATE TABLE jdzj_yphuizong (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_glid INT NOT NULL DEFAULT 0,
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT ''
);
-- P01 视频招聘“用户主页”读取的关注、资讯、问答、视频、收藏、评论、点赞、招聘顾问（只含查询用到的列）
CREATE TABLE jdzj_guanzhu (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_gzuid INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_news (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_pic VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_wenda (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_content TEXT,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_video (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_pic VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_ismq INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_stow (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_objid INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_comment (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_objid INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '',
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_like (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_objid INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_guwen (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_photo VARCHAR(200) NOT NULL DEFAULT ''
);
-- Package 18：字典、查询与应用外壳
CREATE TABLE jdzj_area (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_py VARCHAR(5) NOT NULL DEFAULT '', cxljdzj_xiaozhao INT NOT NULL DEFAULT 0, KEY (cxljdzj_pid));
CREATE TABLE jdzj_trade (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_comsize (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_companyporperty (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_minzu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_qua (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '');
CREATE TABLE jdzj_professional (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP);
CREATE TABLE jdzj_welfare (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_wtime (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_startTime DATETIME NULL, cxljdzj_endTime DATETIME NULL);
CREATE TABLE jdzj_banner (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_adv (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_mobansite (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_user VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_sitename VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_moban INT NOT NULL DEFAULT 1, cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, UNIQUE KEY (cxljdzj_user));
CREATE TABLE jdzj_upfile (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lan INT NOT NULL DEFAULT 1, cxljdzj_filename VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_filesize VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_fileadd VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_integralquanyi (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_integral INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_bank (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '');
CREATE TABLE jdzj_touxiang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sex INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_renshibu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_kefuName VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_kefuTel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_kefu400Tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_kefuQq VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 1);
CREATE TABLE jdzj_pushrecord (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_recordId VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_type VARCHAR(10) NOT NULL DEFAULT '', cxljdzj_title VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_pingtai VARCHAR(10) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_useraction (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_action VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_objId INT NOT NULL DEFAULT 0, cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_action));
CREATE TABLE jdzj_reporttext (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '');
CREATE TABLE jdzj_report (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_objId INT NOT NULL DEFAULT 0, cxljdzj_content TEXT NULL, cxljdzj_tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
-- P11 资讯与文章（资讯表补列；资讯分类与频道、频道订阅、评论、评论点赞）
-- jdzj_news.cxljdzj_lx：1 资讯 2 教职工招聘 3 双选会 4 灯塔招聘 5 校招 6 好文 7 找导师；cxljdzj_bankuai：版面 2-12，13 县市动态；cxljdzj_state：0 待审 1 通过 2 未通过
ALTER TABLE jdzj_news ADD COLUMN IF NOT EXISTS cxljdzj_lx INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS cxljdzj_typeid INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_bankuai INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_content TEXT NULL,
  ADD COLUMN IF NOT EXISTS cxljdzj_author VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_source VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_hits INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_state INT NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS cxljdzj_tuijian INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_is500q INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_province VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_city VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_address VARCHAR(200) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_starttime DATETIME NULL,
  ADD COLUMN IF NOT EXISTS cxljdzj_endtime DATETIME NULL, ADD KEY IF NOT EXISTS ix_news_lx (cxljdzj_lx, cxljdzj_state);
CREATE TABLE jdzj_newtype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 1, cxljdzj_sort INT NOT NULL DEFAULT 0, cxljdzj_isdefault INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_unewtype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_tid INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0, KEY (cxljdzj_uid));
CREATE TABLE jdzj_newspinglun (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_nid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_zan INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_nid));
CREATE TABLE jdzj_newspinglunzan (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_pid, cxljdzj_uid));
