-- kanji.dbx: the questions (t1) and the saved query s1 that the form reads and inserts into.
CREATE TABLE t1 (gorio1 INTEGER PRIMARY KEY, gorio2 TEXT, gorio3 TEXT, gorio4 INTEGER, gorio5 INTEGER, gorio6 INTEGER, gorio7 INTEGER, gorio8 DATETIME, gorio9 DOUBLE);
CREATE VIEW s1 AS SELECT gorio1, gorio2, gorio3, gorio4, gorio5, gorio6, gorio7, gorio8, gorio9 FROM t1 ORDER BY gorio8, gorio9;
CREATE TRIGGER s1_insert INSTEAD OF INSERT ON s1
BEGIN
  INSERT INTO t1 (gorio1, gorio2, gorio3, gorio4, gorio5, gorio6, gorio7, gorio8, gorio9) VALUES (NEW.gorio1, NEW.gorio2, NEW.gorio3, NEW.gorio4, NEW.gorio5, NEW.gorio6, NEW.gorio7, NEW.gorio8, NEW.gorio9);
END;
INSERT INTO t1 (gorio1, gorio2, gorio3, gorio4, gorio5, gorio6, gorio7, gorio9) VALUES
  (1, 'やまにのぼる', '山', 1, 0, 0, 0, 0.52),
  (2, 'かわであそぶ', '川', 1, 0, 0, 0, 0.17),
  (3, 'はなをかざる', '花', 1, 0, 0, 0, 0.88),
  (4, 'てがみをかく', '手紙', 2, 0, 0, 0, 0.34),
  (5, 'でんしゃにのる', '電車', 2, 0, 0, 0, 0.71),
  (6, 'しんぶんをよむ', '新聞', 2, 0, 0, 0, 0.05),
  (7, 'けいざいがのびる', '経済', 3, 0, 0, 0, 0.63),
  (8, 'かんきょうをまもる', '環境', 3, 0, 0, 0, 0.29),
  (9, 'ゆうびんきょく', '郵便局', 3, 0, 0, 0, 0.94),
  (10, 'こころをこめる', '心', 1, 0, 0, 0, 0.46);
