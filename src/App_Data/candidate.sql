-- Schema and seed data of the JS_* tables that candidateupdate.aspx works on.
create table JS_ReqCand (Email_ID varchar(100) primary key, Salute varchar(10), FName varchar(50), MName varchar(50), LName varchar(50),
    Address varchar(200), PIN varchar(10), Research_Scholar varchar(1), Current_Country varchar(50), Residence_State varchar(50), Residence_District varchar(50),
    Country varchar(50), State varchar(50), District varchar(50), Date_Of_Birth varchar(10), Father_Age varchar(3), Gender varchar(1),
    Mobile_No varchar(20), TelOff_No varchar(20), Residential_Status varchar(30), [passport info] varchar(20), [Passport no] varchar(20),
    [Passport Expiry Date] varchar(10), Professional_Level varchar(30), Field_Of_Professional_Category varchar(50), Field_Of_Professional_Subcategory varchar(50),
    Total_Experience_year varchar(10), Total_Experience_Month varchar(10), Registration_Date varchar(30), Date_Of_Login varchar(30), TimeZone varchar(50));
create table JS_Education (QualNum varchar(20), Email_ID varchar(100), Exam varchar(50), Institute varchar(100), Board_University varchar(100),
    YoPass varchar(4), TotalMarks varchar(10), OutOf varchar(10));
create table JS_Experience (Email_ID varchar(100), ExpNum varchar(20), CompanyDetails varchar(100), Salary varchar(20), Duration varchar(20), FieldOfWork varchar(50));
create table JS_Skill_Details (Email_ID varchar(100), PEtype varchar(10), Mob_OS varchar(50), Mob_OSSp varchar(50), Flag varchar(1));
create table LknowledgeMobType (acctypes varchar(50), email_id varchar(100));
create table tempTableCnhange (SpIdNo varchar(50), Skill varchar(50));
create table DocFileUploadsNew (direNo varchar(100), ext varchar(10), createdate varchar(30), surename varchar(100), type varchar(50), size int);
create table District (Country_nm varchar(50), State_nm varchar(50), dist_nm varchar(50));
-- The lists of the page, c_id telling which: 101 states and 102 districts of the native country, 103 countries to live in,
-- 131 current countries (a column for each resident status), 132 current states, 133 current districts,
-- 114 states and 115 districts by PIN for "same as present address", 1023 categories of a level, 1024 subcategories, 105 months of experience.
create table dropdown (c_id int, Country varchar(50), State varchar(50), District varchar(50), PIN varchar(10), Level varchar(30), Category varchar(50),
    SubCategory varchar(50), Years varchar(10), Months varchar(10), [Citizen by Born] varchar(50), [Citizen by Registered] varchar(50),
    [Work Permit] varchar(50), [Student Visa] varchar(50), [Temporary Visa] varchar(50));

insert into JS_ReqCand values
('asha.verma@example.com', 'Ms', 'Asha', 'Rani', 'Verma', '12 MG Road, Kochi', '682011', 'N', '', '', '', 'India', 'Kerala', 'Ernakulam', '1991-03-14', '58', 'F',
 '9847012345', '04842345678', 'Citizen by Born', 'I Have', 'P1234567', '15/08/2030', 'Experience', 'Information Technology', 'Software Development', '3', '6',
 '01/12/2026 10:00:00', '01/12/2026 10:00:00', 'Asia/Kolkata'),
('rahul.nair@example.com', 'Mr', 'Rahul', '', 'Nair', '4 Marina Walk, Dubai', '00000', 'N', 'United Arab Emirates', 'Dubai', 'Deira', 'United Arab Emirates', 'Dubai', 'Deira', '1988-11-2', '61', 'M',
 '971501234567', '', 'Work permit', 'I Have', 'Z7654321', '01/02/2029', 'Experience', 'Engineering', 'Civil', '2', '0',
 '02/12/2026 09:30:00', '02/12/2026 09:30:00', 'Asia/Dubai'),
('kiran.das@example.com', 'Mr', 'Kiran', '', 'Das', '7 Park Street, Pune', '411001', 'Y', '', '', '', 'India', 'Maharashtra', 'Pune', '1995-02-28', '55', 'M',
 '9822012345', '', 'Work permit', 'I Don''t Have', '', '', 'Fresher', '', '', '0', '0',
 '03/12/2026 11:15:00', '03/12/2026 11:15:00', 'Asia/Kolkata');
insert into JS_Education values
('01', 'asha.verma@example.com', 'Class XII', 'St. Teresa''s School', 'CBSE', '2009', '450', '500'),
('12', 'asha.verma@example.com', 'B.Tech', 'Model Engineering College', 'Cochin University', '2013', '780', '1000');
insert into JS_Experience values
('asha.verma@example.com', '01', 'Infopark Solutions', '40000', '2 years', 'Software'),
('asha.verma@example.com', '12', 'Kochi Softworks', '55000', '1 year 6 months', 'Testing');
insert into JS_Skill_Details values
('asha.verma@example.com', 'Mob1', '', '', 'T'), ('asha.verma@example.com', 'Mob2', '', '', 'T'), ('asha.verma@example.com', 'Mob3', '', '', 'T'),
('rahul.nair@example.com', 'Mob1', '', '', 'T'), ('rahul.nair@example.com', 'Mob2', '', '', 'T');
insert into LknowledgeMobType values ('Android', 'asha.verma@example.com');
insert into tempTableCnhange values ('Android', 'Android SDK'), ('iOS', 'iOS SDK'), ('Windows Phone', 'Windows Phone SDK'), ('BlackBerry', 'BlackBerry JDE'),
('Symbian', 'Symbian C++'), ('Tizen', 'Tizen SDK'), ('KaiOS', 'KaiOS Apps'), ('webOS', 'webOS SDK');
insert into District values ('India', 'Kerala', 'Ernakulam'), ('India', 'Kerala', 'Thrissur'), ('India', 'Maharashtra', 'Pune'), ('India', 'Maharashtra', 'Mumbai City'),
('United Arab Emirates', 'Dubai', 'Deira'), ('United Arab Emirates', 'Dubai', 'Jumeirah'), ('United Arab Emirates', 'Abu Dhabi', 'Al Ain'), ('United Arab Emirates', 'Abu Dhabi', 'Abu Dhabi City');
insert into dropdown (c_id, Country, State, District) values
(101, 'India', 'Kerala', null), (101, 'India', 'Maharashtra', null), (101, 'United Arab Emirates', 'Dubai', null), (101, 'United Arab Emirates', 'Abu Dhabi', null),
(102, 'India', 'Kerala', 'Ernakulam'), (102, 'India', 'Kerala', 'Thrissur'), (102, 'India', 'Maharashtra', 'Pune'), (102, 'India', 'Maharashtra', 'Mumbai City'),
(102, 'United Arab Emirates', 'Dubai', 'Deira'), (102, 'United Arab Emirates', 'Dubai', 'Jumeirah'), (102, 'United Arab Emirates', 'Abu Dhabi', 'Al Ain'), (102, 'United Arab Emirates', 'Abu Dhabi', 'Abu Dhabi City'),
(103, 'India', null, null), (103, 'United Arab Emirates', null, null), (103, 'United Kingdom', null, null),
(132, 'India', 'Kerala', null), (132, 'India', 'Maharashtra', null), (132, 'United Arab Emirates', 'Dubai', null), (132, 'United Arab Emirates', 'Abu Dhabi', null),
(133, 'India', 'Kerala', 'Ernakulam'), (133, 'India', 'Kerala', 'Thrissur'), (133, 'India', 'Maharashtra', 'Pune'), (133, 'India', 'Maharashtra', 'Mumbai City'),
(133, 'United Arab Emirates', 'Dubai', 'Deira'), (133, 'United Arab Emirates', 'Dubai', 'Jumeirah'), (133, 'United Arab Emirates', 'Abu Dhabi', 'Al Ain'), (133, 'United Arab Emirates', 'Abu Dhabi', 'Abu Dhabi City'),
(114, 'India', 'Kerala', null), (114, 'India', 'Maharashtra', null);
insert into dropdown (c_id, Country, [Citizen by Born], [Citizen by Registered], [Work Permit], [Student Visa], [Temporary Visa]) values
(131, 'India', 'India', 'India', 'India', 'India', 'India'),
(131, 'United Arab Emirates', null, null, 'United Arab Emirates', 'United Arab Emirates', 'United Arab Emirates'),
(131, 'United Kingdom', null, null, 'United Kingdom', 'United Kingdom', 'United Kingdom');
insert into dropdown (c_id, District, PIN) values (115, 'Ernakulam', '682011'), (115, 'Thrissur', '680001'), (115, 'Pune', '411001'), (115, 'Mumbai City', '400001');
insert into dropdown (c_id, Level, Category, SubCategory) values
(1023, 'Fresher', 'Information Technology', null), (1023, 'Fresher', 'Engineering', null),
(1023, 'Experience', 'Information Technology', null), (1023, 'Experience', 'Engineering', null), (1023, 'Experience', 'Healthcare', null),
(1024, null, 'Information Technology', 'Software Development'), (1024, null, 'Information Technology', 'Testing'), (1024, null, 'Engineering', 'Civil'),
(1024, null, 'Engineering', 'Mechanical'), (1024, null, 'Healthcare', 'Nursing'), (1024, null, 'Healthcare', 'Pharmacy');
insert into dropdown (c_id, Years, Months) values
(105, '0', '0'), (105, '0', '3'), (105, '0', '6'), (105, '0', '9'), (105, '1', '0'), (105, '1', '3'), (105, '1', '6'), (105, '1', '9'),
(105, '2', '0'), (105, '2', '3'), (105, '2', '6'), (105, '2', '9'), (105, '3', '0'), (105, '3', '3'), (105, '3', '6'), (105, '3', '9');
