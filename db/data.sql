-- 参考数据

-- P01 招聘顾问
INSERT INTO jdzj_guwen (cxljdzj_name, cxljdzj_mobile, cxljdzj_photo) VALUES
  ('王顾问', '13800000001', 'images_server/guwen/1.png'),
  ('李顾问', '13800000002', 'images_server/guwen/2.png');
