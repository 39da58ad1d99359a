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

-- P5 企业资料与认证（企业信息补充列；企业 HR、相册、产品、团队、补贴、求职反馈邮件、认领；执照补充列）
ALTER TABLE jdzj_company ADD COLUMN IF NOT EXISTS cxljdzj_tradeid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_porpertyid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_sizeid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_areaid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_intro TEXT NULL, ADD COLUMN IF NOT EXISTS cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_weixin VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_jobtongbu INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_is500 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_istyc INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_isxsp INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_isbianyi INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE jdzj_businesslicense ADD COLUMN IF NOT EXISTS cxljdzj_type INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_code VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_remark VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
CREATE TABLE jdzj_companyhr (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_zhiwei VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companypic (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companyproduct (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companyteam (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companybutie (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_content TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companyemail (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_renling (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_status INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

-- P17 课程、培训与商城（在线课程、课程订单、学历课程、培训机构、商城、产品目录、首页弹窗、车辆办理、国外研派导航）
CREATE TABLE jdzj_kechengclass (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_kecheng (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_classid INT NOT NULL DEFAULT 0, cxljdzj_kctype INT NOT NULL DEFAULT 0, cxljdzj_jibie INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_price1 DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_price2 DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_price3 DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_tuijian INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0, cxljdzj_hits INT NOT NULL DEFAULT 0, cxljdzj_kponline INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_classid));
CREATE TABLE jdzj_kechenglevel (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_kcdj VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_gxly INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_kechengorder (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_kcid INT NOT NULL DEFAULT 0, cxljdzj_kctype INT NOT NULL DEFAULT 0, cxljdzj_jibie INT NOT NULL DEFAULT 0, cxljdzj_kpcounty INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_username VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_usersex INT NOT NULL DEFAULT 0, cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_ordernum VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_beizhu INT NOT NULL DEFAULT 0, cxljdzj_siteid INT NOT NULL DEFAULT 0, cxljdzj_lyurl VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_sitename VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_ispay INT NOT NULL DEFAULT 0, cxljdzj_paytype INT NOT NULL DEFAULT 0, cxljdzj_outtradeno VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_paynum VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_paytime DATETIME NULL, cxljdzj_tjuid INT NOT NULL DEFAULT 0, cxljdzj_yongjin DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid), KEY (cxljdzj_tjuid));
CREATE TABLE jdzj_school (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_schoolname VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_cengci INT NOT NULL DEFAULT 0, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_jigou (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_areaid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_shangchengproducttype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_shangchengproductzu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_productcatid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_tjprice DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_istj INT NOT NULL DEFAULT 0, cxljdzj_intro TEXT NULL, cxljdzj_sort INT NOT NULL DEFAULT 0, KEY (cxljdzj_pid));
CREATE TABLE jdzj_shangchengproduct (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_stock INT NOT NULL DEFAULT 0, KEY (cxljdzj_zuid));
CREATE TABLE jdzj_shangchengproductscore (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_orderid INT NOT NULL DEFAULT 0, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_score INT NOT NULL DEFAULT 0, cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_zuid));
CREATE TABLE jdzj_shangchengyp (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_orderlist (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_proid INT NOT NULL DEFAULT 0, cxljdzj_proname VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_num INT NOT NULL DEFAULT 1, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_pingjia INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_cpsort (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_cpsort VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_ecpsort VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_cpsort2 (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_sort_id INT NOT NULL DEFAULT 0, cxljdzj_cpsort2 VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_ecpsort2 VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_cp (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_sort_id INT NOT NULL DEFAULT 0, cxljdzj_sort2_id INT NOT NULL DEFAULT 0, cxljdzj_cpname VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, cxljdzj_htc INT NOT NULL DEFAULT 0, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_cpsm TEXT NULL, cxljdzj_cpgg VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_cpcd VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_cpsb VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_cpjg VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_cpjm TEXT NULL);
CREATE TABLE jdzj_yptanchuang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0, cxljdzj_state INT NOT NULL DEFAULT 1);
CREATE TABLE jdzj_usercarorder (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_fwzid INT NOT NULL DEFAULT 0, cxljdzj_carnum VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_dealstate INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_daohang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name2 VARCHAR(100) NOT NULL DEFAULT '');
CREATE TABLE jdzj_gwypdaohang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_dh_id INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_ename VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
