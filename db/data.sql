-- 参考数据

-- 招聘顾问
INSERT INTO jdzj_guwen (cxljdzj_name, cxljdzj_mobile, cxljdzj_photo) VALUES
  ('王顾问', '13800000001', 'images_server/guwen/1.png'),
  ('李顾问', '13800000002', 'images_server/guwen/2.png');
-- 地区、行业、规模、性质、民族、证书、专业、福利、档期、轮播图、广告、模板站点、上传文件、礼品、银行、头像、客服、反馈文本
INSERT INTO jdzj_area (cxljdzj_id, cxljdzj_name, cxljdzj_pid, cxljdzj_type, cxljdzj_py, cxljdzj_xiaozhao) VALUES
(1,'北京',0,1,'B',0),(2,'河北',0,1,'H',0),(3,'上海',0,1,'S',0),
(4,'北京市',1,2,'B',1),(5,'石家庄',2,2,'S',1),(6,'保定',2,2,'B',0),(7,'上海市',3,2,'S',1),
(8,'东城区',4,3,'D',0),(9,'长安区',5,3,'C',0),(10,'莲池区',6,3,'L',0);
INSERT INTO jdzj_trade (cxljdzj_name) VALUES ('互联网/IT'),('金融'),('教育培训'),('制造业');
INSERT INTO jdzj_comsize (cxljdzj_name) VALUES ('20人以下'),('20-99人'),('100-499人'),('500人以上');
INSERT INTO jdzj_companyporperty (cxljdzj_name) VALUES ('国企'),('民营'),('外资'),('事业单位');
INSERT INTO jdzj_minzu (cxljdzj_name) VALUES ('汉族'),('回族'),('满族'),('蒙古族');
INSERT INTO jdzj_qua (cxljdzj_name) VALUES ('英语四级'),('计算机二级'),('会计从业资格证');
INSERT INTO jdzj_professional (cxljdzj_id, cxljdzj_name, cxljdzj_pid, cxljdzj_date) VALUES
(1,'工学',0,'2026-01-01'),(2,'管理学',0,'2026-01-02'),(3,'计算机科学与技术',1,'2026-02-01'),(4,'软件工程',1,'2026-03-01'),(5,'会计学',2,'2026-02-15');
INSERT INTO jdzj_welfare (cxljdzj_name, cxljdzj_lx) VALUES ('五险一金',0),('带薪年假',0),('年终奖',1),('包吃住',1);
INSERT INTO jdzj_wtime (cxljdzj_name, cxljdzj_startTime, cxljdzj_endTime) VALUES ('第二档期','2027-04-01','2027-06-30'),('第一档期','2027-01-01','2027-03-31');
INSERT INTO jdzj_banner (cxljdzj_ypid, cxljdzj_lx, cxljdzj_title, cxljdzj_pic, cxljdzj_url, cxljdzj_sort) VALUES
(1,1,'春季招聘会','/upload/banner/2.jpg','/news/2',2),(1,1,'名企校招','/upload/banner/1.jpg','/news/1',1),(1,2,'企业服务','/upload/banner/3.jpg','/news/3',1);
INSERT INTO jdzj_adv (cxljdzj_title, cxljdzj_pic, cxljdzj_url, cxljdzj_lx, cxljdzj_sort) VALUES
('求职首页','/upload/adv/1.jpg','/job',1,1),('企业招聘','/upload/adv/2.jpg','/company',2,1),('便宜聘','/upload/adv/3.jpg','/byj',3,1),
('校园聘','/upload/adv/4.jpg','/xsp',4,1),('校招帮Web','/upload/adv/5.jpg','/xzb',5,1),('校招帮APP','/upload/adv/6.jpg','/xzb',6,1),('校友会','/upload/adv/7.jpg','/xyh',7,1);
INSERT INTO jdzj_mobansite (cxljdzj_user, cxljdzj_sitename, cxljdzj_moban, cxljdzj_logo, cxljdzj_tel, cxljdzj_address, cxljdzj_intro) VALUES
('demo','示例科技有限公司',2,'/upload/logo/demo.png','010-00000001','北京市东城区','示例企业模板站点');
INSERT INTO jdzj_upfile (cxljdzj_ypid, cxljdzj_lan, cxljdzj_filename, cxljdzj_filesize, cxljdzj_fileadd, cxljdzj_date) VALUES
(1,1,'招聘简章.pdf','120KB','/upload/file/1.pdf','2026-05-01 10:00:00'),(1,1,'报名表.doc','36KB','/upload/file/2.doc','2026-06-01 10:00:00'),(1,2,'Brochure.pdf','200KB','/upload/file/3.pdf','2026-06-02 10:00:00');
INSERT INTO jdzj_integralquanyi (cxljdzj_name, cxljdzj_pic, cxljdzj_integral) VALUES ('简历置顶一天','/upload/gift/2.png',200),('短信10条','/upload/gift/1.png',100);
INSERT INTO jdzj_bank (cxljdzj_name, cxljdzj_logo) VALUES ('中国工商银行','/upload/bank/icbc.png'),('中国建设银行','/upload/bank/ccb.png'),('中国农业银行','/upload/bank/abc.png');
INSERT INTO jdzj_touxiang (cxljdzj_pic, cxljdzj_sex) VALUES ('/upload/touxiang/m1.png',1),('/upload/touxiang/m2.png',1),('/upload/touxiang/f1.png',2);
INSERT INTO jdzj_renshibu (cxljdzj_kefuName, cxljdzj_kefuTel, cxljdzj_kefu400Tel, cxljdzj_kefuQq, cxljdzj_lx) VALUES
('王老师','010-00000011','400-0000-001','10011',1),('李老师','010-00000012','400-0000-001','10012',1),('赵经理','010-00000021','400-0000-002','10021',2);
INSERT INTO jdzj_reporttext (cxljdzj_name) VALUES ('虚假职位'),('收取费用'),('联系方式无效'),('功能建议');

-- 企业资料与认证（世界五百强与天眼查导入的企业）
INSERT INTO jdzj_company (cxljdzj_name, cxljdzj_tradeid, cxljdzj_address, cxljdzj_is500, cxljdzj_istyc, cxljdzj_state) VALUES
('国家电网有限公司',4,'北京市西城区',1,0,1),('中国石油化工集团有限公司',4,'北京市朝阳区',1,0,1),('中国工商银行股份有限公司',2,'北京市西城区',1,0,1),
('保定示例科技有限公司',1,'河北省保定市',0,1,1),('石家庄示例教育咨询有限公司',3,'河北省石家庄市',0,1,1);
-- 个人资料与隐私：高校、喜好、性别、单位类型
INSERT IGNORE INTO jdzj_gaoxiao (cxljdzj_id, cxljdzj_name) VALUES (1,'北京大学'),(2,'河北大学');
INSERT INTO jdzj_likes (cxljdzj_name) VALUES ('旅游'),('运动'),('阅读'),('音乐');
INSERT INTO jdzj_sex (cxljdzj_id, cxljdzj_name) VALUES (1,'男'),(0,'女');
INSERT INTO jdzj_danweitype (cxljdzj_name) VALUES ('机关'),('事业单位'),('社会团体');
-- 职位发布（企业端）：企业宣传图片、宣传模板
INSERT INTO jdzj_job (cxljdzj_title, cxljdzj_pic, cxljdzj_sort) VALUES ('办公环境','/upload/companypic/1.jpg',1),('团队风采','/upload/companypic/2.jpg',2);
INSERT INTO jdzj_news_wordmoban (cxljdzj_title, cxljdzj_pic, cxljdzj_content, cxljdzj_sort) VALUES ('急聘模板','/upload/moban/1.jpg','诚聘英才，欢迎加入',1),('校招模板','/upload/moban/2.jpg','校园招聘火热进行中',2);
-- 通知与推送：发给全体用户（uid=0、cuid=0、userType=0）的系统消息
INSERT INTO jdzj_notice (cxljdzj_type, cxljdzj_title, cxljdzj_content, cxljdzj_look, cxljdzj_userType) VALUES (1,'欢迎使用','欢迎加入，完善资料可获得更多机会。',1,0);
-- 聊天与消息：通用聊天语（lx 1-4 直聊：常规、幽默、礼貌、诚恳；5-8 自动回复：同上；幽默、诚恳仅限 VIP）
INSERT INTO jdzj_changyongyu (cxljdzj_lx, cxljdzj_content, cxljdzj_pic, cxljdzj_px) VALUES
(1,'您好，我们正在招聘，看了您的简历觉得很合适，方便聊聊吗？','',1),(1,'您好，请问您近期在考虑新的工作机会吗？','',2),
(2,'千里马常有，伯乐也在线，来聊两句？','',1),
(3,'您好，附上我们的岗位介绍，期待与您交流。','/upload/changyongyu/jobintro.png',1),
(4,'诚挚邀请您了解我们团队，岗位详情见图。','/upload/changyongyu/team.png',1),
(5,'您好，消息已收到，我会尽快回复您。','',1),(5,'感谢关注，稍后与您联系。','',2),
(6,'已读不回不是我的风格，稍等片刻马上回来！','',1),
(7,'您好，这是我们的公司介绍，请查收。','/upload/changyongyu/company.png',1),
(8,'感谢您的耐心，附上面试须知，祝一切顺利。','/upload/changyongyu/interview.png',1);
-- 视频与直播
INSERT INTO jdzj_videotype (cxljdzj_name, cxljdzj_usertype, cxljdzj_sort) VALUES ('职场秀',-1,1),('企业宣传',1,2),('求职自荐',0,3);
INSERT INTO jdzj_zhibojqr (cxljdzj_name, cxljdzj_photo) VALUES ('小星','/upload/touxiang/m1.png'),('阿才','/upload/touxiang/m2.png'),('晓雯','/upload/touxiang/f1.png');
INSERT INTO jdzj_zhibomenu (cxljdzj_name, cxljdzj_url, cxljdzj_sort) VALUES ('直播详情','zhibo/info',1),('在招职位','zhibo/jobs',2),('收藏','zhibo/stow',3);
-- 资讯与文章（分类与频道；无发布入口的专区各一条：教职工招聘、好文、找导师、500 强资讯）
INSERT INTO jdzj_newtype (cxljdzj_name,cxljdzj_lx,cxljdzj_sort,cxljdzj_isdefault) VALUES ('热点',1,1,0),('政策',1,2,0),('就业指导',2,1,0),('职场',2,2,0),('推荐',3,1,1),('校园',3,2,1),('科技',3,3,0);
INSERT INTO jdzj_news (cxljdzj_lx,cxljdzj_typeid,cxljdzj_title,cxljdzj_content,cxljdzj_province,cxljdzj_city,cxljdzj_is500q,cxljdzj_tuijian) VALUES
(2,0,'某大学2026年教职工招聘公告','招聘专任教师若干名','河北省','保定',0,1),(6,0,'写给毕业生的一封信','好文内容','','',0,1),(7,0,'计算机学院导师招收研究生','导师介绍','','',0,0),(1,1,'世界500强企业春招启动','500强资讯','','',1,0);
-- 社区：加精价格；分享文案（lx：1 站点 2 内容 3 企业封面 4 专区直播 5 E家工夫；url 中 {0} 为对象 id）
INSERT INTO jdzj_jiajingprice (cxljdzj_days, cxljdzj_money) VALUES (1,5.00),(7,30.00),(30,100.00);
INSERT INTO jdzj_share (cxljdzj_lx, cxljdzj_title, cxljdzj_content, cxljdzj_pic, cxljdzj_url) VALUES
(1,'人才招聘网','找工作、招人才，就上人才招聘网','/images/share/site.png','https://m.recruit.example/'),
(2,'人才招聘网','来自人才招聘网的分享','/images/share/site.png','https://m.recruit.example/share/{1}/{0}'),
(3,'企业主页','欢迎了解我们的企业','/images/share/company.png','https://m.recruit.example/company/{0}'),
(4,'专区直播','正在直播，快来围观','/images/share/zhibo.png','https://m.recruit.example/zhibo/{0}'),
(5,'E家工夫','E家工夫，技能在身','/images/share/gongfu.png','https://m.recruit.example/gongfu/{0}');
-- 简历（核心）与人才管理平台：期望薪资选项
INSERT INTO jdzj_resumemoney (cxljdzj_name) VALUES ('面议'),('3000以下'),('3000-5000'),('5000-8000'),('8000-12000'),('12000以上');

-- 职位搜索、订阅、收藏与关注（职位名称字典、站点收藏）
INSERT INTO jdzj_jobtype (cxljdzj_id, cxljdzj_name, cxljdzj_pid, cxljdzj_type, cxljdzj_jianzhi, cxljdzj_hot, cxljdzj_sort) VALUES
(1,'计算机/互联网',0,1,0,0,1),(2,'销售',0,1,0,0,2),(3,'兼职',0,1,1,0,3),
(4,'Java开发工程师',1,1,0,1,1),(5,'前端开发工程师',1,1,0,1,2),(6,'测试工程师',1,1,0,0,3),(7,'销售代表',2,1,0,1,1),(8,'电话销售',2,1,0,0,2),(9,'促销员',3,1,1,0,1),(10,'家教',3,1,1,1,2);
INSERT INTO jdzj_collection (cxljdzj_ypid, cxljdzj_lan, cxljdzj_name, cxljdzj_collection, cxljdzj_px) VALUES
(1,1,'企业简介','/about',1),(1,1,'招聘职位','/job',2),(1,2,'About us','/en/about',1);

-- 课程、培训与商城（课程分类、课程、等级、学历课程、机构、商城类型/产品组/规格/站点、产品目录、弹窗、车单、导航）
INSERT INTO jdzj_kechengclass (cxljdzj_pid, cxljdzj_name, cxljdzj_sort) VALUES (0,'语言课程',1),(0,'职业技能',2),(1,'汉语入门',1);
INSERT INTO jdzj_kecheng (cxljdzj_classid, cxljdzj_kctype, cxljdzj_jibie, cxljdzj_title, cxljdzj_intro, cxljdzj_content, cxljdzj_price, cxljdzj_price1, cxljdzj_price2, cxljdzj_price3, cxljdzj_tuijian, cxljdzj_sort) VALUES
(3,3,1,'学会汉语·入门','零基础汉语','拼音、声调与日常用语',99.00,199.00,89.00,79.00,1,1),(3,5,1,'实用对话','情景对话','购物、出行与面试对话',59.00,99.00,55.00,49.00,1,2),(2,0,2,'简历写作','求职技能','简历结构与案例',29.90,49.90,25.00,19.90,0,3);
INSERT INTO jdzj_kechenglevel (cxljdzj_kcdj, cxljdzj_gxly) VALUES ('青铜',0),('白银',20),('黄金',60);
INSERT INTO jdzj_school (cxljdzj_title, cxljdzj_schoolname, cxljdzj_cengci, cxljdzj_intro, cxljdzj_content, cxljdzj_price) VALUES ('工商管理（专升本）','示例大学',2,'业余学习两年半','课程设置与报名说明',6800.00),('计算机应用（高起专）','示例职业学院',1,'业余学习两年半','课程设置与报名说明',5200.00);
INSERT INTO jdzj_jigou (cxljdzj_areaid, cxljdzj_name, cxljdzj_tel, cxljdzj_address, cxljdzj_intro) VALUES (1,'示例职业培训学校','0312-0000000','河北省保定市','职业技能与学历提升'),(1,'示例语言培训中心','0311-0000000','河北省石家庄市','语言培训');
INSERT INTO jdzj_shangchengproducttype (cxljdzj_pid, cxljdzj_name, cxljdzj_sort) VALUES (0,'专业用工',1),(0,'企业服务',2),(1,'技工派遣',1);
INSERT INTO jdzj_shangchengproductzu (cxljdzj_pid, cxljdzj_productcatid, cxljdzj_name, cxljdzj_price, cxljdzj_tjprice, cxljdzj_istj, cxljdzj_intro, cxljdzj_sort) VALUES
(0,1,'电工用工',0,0,0,'持证电工',1),(1,1,'低压电工（日结）',300.00,260.00,1,'持低压电工证',1),(1,1,'高压电工（日结）',400.00,0,0,'持高压电工证',2),(0,2,'代理记账',200.00,0,0,'小规模纳税人',2);
INSERT INTO jdzj_shangchengproduct (cxljdzj_zuid, cxljdzj_name, cxljdzj_price, cxljdzj_stock) VALUES (2,'1人1天',300.00,20),(2,'1人5天',1400.00,10),(3,'1人1天',400.00,10);
INSERT INTO jdzj_shangchengyp (cxljdzj_ypid, cxljdzj_zuid, cxljdzj_sort) VALUES (1,2,1),(1,3,2);
INSERT INTO jdzj_cpsort (cxljdzj_ypid, cxljdzj_cpsort, cxljdzj_ecpsort, cxljdzj_px) VALUES (1,'电子产品','Electronics',1),(1,'办公用品','Office',2);
INSERT INTO jdzj_cpsort2 (cxljdzj_ypid, cxljdzj_sort_id, cxljdzj_cpsort2, cxljdzj_ecpsort2, cxljdzj_px) VALUES (1,1,'电脑','Computers',1),(1,2,'纸张','Paper',1);
INSERT INTO jdzj_cp (cxljdzj_ypid, cxljdzj_sort_id, cxljdzj_sort2_id, cxljdzj_cpname, cxljdzj_htc, cxljdzj_cpsm, cxljdzj_cpgg, cxljdzj_cpcd, cxljdzj_cpsb, cxljdzj_cpjg, cxljdzj_cpjm) VALUES
(1,1,1,'示例笔记本电脑',5,'轻薄办公本','14英寸','示例产地','示例品牌','4999','办公、学习'),(1,2,2,'示例复印纸',2,'A4 70g','500张/包','示例产地','示例品牌','25','打印、复印');
INSERT INTO jdzj_yptanchuang (cxljdzj_ypid, cxljdzj_title, cxljdzj_url, cxljdzj_sort) VALUES (1,'春季招聘会','/news/1',1),(1,'在线课程上新','/kc/1',2);
INSERT INTO jdzj_usercarorder (cxljdzj_uid, cxljdzj_fwzid, cxljdzj_carnum, cxljdzj_name, cxljdzj_tel, cxljdzj_content) VALUES (1,1,'冀F00000','示例车主','13000000000','年检代办');
INSERT INTO jdzj_daohang (cxljdzj_name2) VALUES ('留学生求职'),('海外院校');
INSERT INTO jdzj_gwypdaohang (cxljdzj_ypid, cxljdzj_lx, cxljdzj_dh_id, cxljdzj_name, cxljdzj_ename, cxljdzj_url, cxljdzj_px) VALUES (1,1,1,'归国招聘','Returnee Jobs','/gw/jobs',1),(1,1,2,'院校认证','Degree Check','/gw/check',2);
-- VIP、积分与付费推广：会员类型（level 0 为各类用户的免费档）、产品价格、任务、置顶位置与折扣、简历置顶折扣、推广关键词
INSERT INTO jdzj_vip (cxljdzj_cardname, cxljdzj_type, cxljdzj_level, cxljdzj_lishi, cxljdzj_num, cxljdzj_money, cxljdzj_description, cxljdzj_givedou, cxljdzj_callcount, cxljdzj_goutong, cxljdzj_topdays) VALUES
('普通会员',0,0,0,0,0,'个人免费会员',0,3,10,0),('普通企业',1,0,0,0,0,'企业免费会员',0,3,20,3),
('银牌会员',1,1,0,3,999,'3个月，赠送100点',100,10,100,7),('金牌会员',1,2,0,12,2999,'12个月，赠送500点',500,30,300,30),
('旧版年卡',1,1,1,12,1999,'历史产品',300,20,200,15),('求职VIP',0,1,0,1,30,'简历优先展示',0,10,50,0);
INSERT INTO jdzj_product (cxljdzj_code, cxljdzj_name, cxljdzj_price, cxljdzj_dou, cxljdzj_integral, cxljdzj_sort) VALUES
('refresh','职位刷新（每个职位一次）',1.00,1,10,1),('refresh30','30天每日18点自动刷新（每个职位）',20.00,20,200,2),
('sms','短信10条',5.00,5,0,3),('shipin','视频面试5次',10.00,10,0,4),('call','电话沟通10次',8.00,8,0,5);
INSERT INTO jdzj_renwu (cxljdzj_name, cxljdzj_des, cxljdzj_integral, cxljdzj_type, cxljdzj_sort) VALUES
('签到','每日签到',10,1,1),('登录','每日登录',5,1,2),('完善简历','完善个人简历',20,2,3),('邀请注册','邀请好友注册',50,2,4);
INSERT INTO jdzj_releasejobtopfee (cxljdzj_location, cxljdzj_name, cxljdzj_price, cxljdzj_dou, cxljdzj_integral, cxljdzj_sort) VALUES
(0,'搜索结果置顶',10.00,5,10,1),(1,'预约面试下的精选人才',15.00,8,15,2),(2,'预约面试下的职位推荐',20.00,10,20,3);
INSERT INTO jdzj_releasejobtopzhekou (cxljdzj_location, cxljdzj_type, cxljdzj_days, cxljdzj_zhekou) VALUES
(0,1,1,0.50),(0,1,7,0.80),(0,1,30,0.60),(0,2,1,1.00),(0,2,7,0.90),(0,2,30,0.70),(1,1,7,0.80),(1,2,7,0.90),(2,1,7,0.80),(2,2,7,0.90);
INSERT INTO jdzj_resumetopzhekou (cxljdzj_lanmu, cxljdzj_days, cxljdzj_price, cxljdzj_yuanjia) VALUES (1,1,2.00,2.00),(1,7,10.00,14.00),(1,30,30.00,60.00),(2,7,8.00,14.00);
INSERT INTO jdzj_tuiguangkeywords (cxljdzj_name, cxljdzj_sort) VALUES ('急聘',1),('高薪',2),('双休',3),('应届生',4);
-- 订单、支付与钱包：积分充值项、充值金额
INSERT INTO jdzj_integralrechargeitem (cxljdzj_money, cxljdzj_integral, cxljdzj_give, cxljdzj_lx) VALUES (10,100,0,0),(50,500,50,0),(100,1000,150,0),(10,100,10,1),(50,500,80,1);
INSERT INTO jdzj_jmoney (cxljdzj_money, cxljdzj_title) VALUES (50,'充50元'),(100,'充100元'),(200,'充200元'),(500,'充500元');
-- 投递、面试与简历查看（评价标签；下载简历的积分价格）
INSERT INTO jdzj_pingjialabel (cxljdzj_name, cxljdzj_sort) VALUES ('简历真实',1),('沟通顺畅',2),('能力匹配',3),('按时到面',4),('信息不符',5);
INSERT INTO jdzj_product (cxljdzj_code, cxljdzj_name, cxljdzj_price, cxljdzj_dou, cxljdzj_integral, cxljdzj_sort) VALUES ('resume','下载简历（每份）',2.00,2,20,6);
UPDATE jdzj_vip SET cxljdzj_downnum=CASE cxljdzj_level WHEN 0 THEN 1 WHEN 1 THEN 10 ELSE 30 END WHERE cxljdzj_type=1;
-- 校园招聘：高校类型与资料、院系/专业/班级、无发布入口的专区（招聘会、事业单位招聘、招聘简章、高校双选会与校招）、精品与直播宣讲会、宣讲
INSERT INTO jdzj_gaoxiaolx (cxljdzj_name, cxljdzj_sort) VALUES ('985',1),('211',2),('双一流',3),('普通本科',4),('高职高专',5);
UPDATE jdzj_gaoxiao SET cxljdzj_lxid=1, cxljdzj_province='北京', cxljdzj_city='北京', cxljdzj_istop=1, cxljdzj_sort=1, cxljdzj_lxr='招生就业处', cxljdzj_phone='010-62751407' WHERE cxljdzj_id=1;
UPDATE jdzj_gaoxiao SET cxljdzj_lxid=4, cxljdzj_province='河北', cxljdzj_city='保定', cxljdzj_sort=2 WHERE cxljdzj_id=2;
INSERT INTO jdzj_yuanxi (cxljdzj_id, cxljdzj_gxid, cxljdzj_name) VALUES (1,1,'信息科学技术学院'),(2,1,'经济学院'),(3,2,'计算机学院');
INSERT INTO jdzj_zhuanye (cxljdzj_id, cxljdzj_gxid, cxljdzj_yxid, cxljdzj_name) VALUES (1,1,1,'计算机科学与技术'),(2,1,1,'软件工程'),(3,1,2,'金融学'),(4,2,3,'网络工程');
INSERT INTO jdzj_banji (cxljdzj_gxid, cxljdzj_zyid, cxljdzj_name) VALUES (1,1,'计科1班'),(1,1,'计科2班'),(1,2,'软工1班'),(2,4,'网工1班');
INSERT INTO jdzj_news (cxljdzj_lx,cxljdzj_gxid,cxljdzj_title,cxljdzj_content,cxljdzj_province,cxljdzj_city,cxljdzj_address,cxljdzj_starttime,cxljdzj_endtime) VALUES
  (8,1,'北京大学2027届秋季大型招聘会','百余家企业进校','北京','北京','北京大学百周年纪念讲堂','2027-09-20 09:00','2027-09-20 16:00'),
  (8,0,'北京市人才市场综合招聘会','周末综合场','北京','北京','北京人才市场','2027-09-26 09:00','2027-09-26 15:00'),
  (9,0,'河北省事业单位公开招聘公告','公开招聘工作人员','河北','石家庄','','2027-03-01 09:00','2027-03-20 17:00'),
  (10,1,'某集团2027届校园招聘简章','面向应届毕业生','北京','北京','','2027-09-01 09:00','2027-11-30 17:00'),
  (3,1,'北京大学2027届毕业生双选会','校内双选','北京','北京','北京大学体育馆','2099-10-15 09:00','2099-10-15 16:00'),
  (3,1,'北京大学2020届毕业生双选会','往届双选','北京','北京','北京大学体育馆','2020-10-15 09:00','2020-10-15 16:00'),
  (5,1,'某科技公司北京大学专场校招','专场宣讲与笔试','北京','北京','北京大学理科教学楼','2027-10-10 14:00','2027-10-10 17:00');
INSERT INTO jdzj_xuanjianghui (cxljdzj_gxid,cxljdzj_type,cxljdzj_title,cxljdzj_companyname,cxljdzj_address,cxljdzj_province,cxljdzj_city,cxljdzj_starttime,cxljdzj_endtime,cxljdzj_state,cxljdzj_tuijian) VALUES
  (1,0,'云宣讲：人工智能岗位专场','某智能科技有限公司','线上','北京','北京','2027-10-12 19:00','2027-10-12 21:00',2,1),
  (1,2,'职教频道直播宣讲：智能制造','某制造集团','直播间','北京','北京','2027-10-18 19:00','2027-10-18 20:30',2,0);
INSERT INTO jdzj_bizre (cxljdzj_ypid,cxljdzj_name,cxljdzj_pic,cxljdzj_px) VALUES (1,'企业宣讲：走进智能制造','/upload/bizre/1.jpg',2),(1,'企业宣讲：新能源的未来','/upload/bizre/2.jpg',1);
