-- The Dravavex catalog that Movie reads: the emp table and a few seed rows (SQLite, see README).
CREATE TABLE emp (
    eid int NOT NULL PRIMARY KEY,
    ename varchar(50) NOT NULL,
    age int NOT NULL,
    salary bigint NOT NULL
);
INSERT INTO emp (eid, ename, age, salary) VALUES (1, 'Alice Martin', 34, 52000);
INSERT INTO emp (eid, ename, age, salary) VALUES (2, 'Bruno Keller', 45, 61000);
INSERT INTO emp (eid, ename, age, salary) VALUES (3, 'Chloe Dubois', 29, 47000);
