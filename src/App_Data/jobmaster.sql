-- JobMaster and its tables, for JobMaster/candidateupdate.aspx. Display reads JobMaster's columns by
-- position (0-40). Unused1-4 keep those positions and are read by nothing.
CREATE TABLE JobMaster (ID int PRIMARY KEY, FName varchar(50), MName varchar(50), LName varchar(50), Gender varchar(50), Dob varchar(50),
 PresentAddr varchar(1000), PIN1 int, PermanentAddr varchar(1000), PIN2 int, Email varchar(200), CountryLiveIn varchar(50), ResidentialStatus varchar(50),
 CountryCTZEN varchar(50), State varchar(50), District varchar(50), MobileNo varchar(50), PhoneNo varchar(50), PassportNo varchar(50), ValidUpTo varchar(50),
 Experience varchar(50), YearOfExp varchar(50), SubmitDate varchar(50), Passport varchar(50), Profession varchar(50), companydetails varchar(1000),
 cursalary varchar(50), duration varchar(50), field varchar(50), Category varchar(50), SubCategory varchar(50), candidatecv varchar(500), HQual varchar(100),
 Unused1 varchar(50), LangKnown varchar(1000), Unused2 varchar(50), Unused3 varchar(50), Unused4 varchar(50), CurrentCountry varchar(50),
 CurrentState varchar(1000), CurrentDistrict varchar(1000));
CREATE TABLE JobLogin (ID int PRIMARY KEY, LastUpdateTime varchar(50));
CREATE TABLE JobQualification (ID int, QualNum int, Institute varchar(100), Board_University varchar(100), Exam varchar(100), YoPass varchar(50), TotalMarks varchar(50), OutOf varchar(50));
CREATE TABLE JobExperience (ID int, ExpNum int, CompanyDetails varchar(200), Salary varchar(50), Duration varchar(50), FieldOfWork varchar(100));
CREATE TABLE tblCountry (Count_id int PRIMARY KEY, Country varchar(50));
CREATE TABLE tblState (State_id int PRIMARY KEY, Count_id int, State_nm varchar(50));
CREATE TABLE tblDistrict (Dist_id int PRIMARY KEY, State_id int, Count_id int, Dist_nm varchar(50));
CREATE TABLE JobCategory (Profession varchar(50), Category varchar(50), SubCategory varchar(50));
CREATE TABLE tblQualification (Qualification varchar(100));
INSERT INTO JobMaster VALUES (1, 'Asha', 'K', 'Verma', 'Female', '15/08/1990', '12 MG Road, Kochi', 682001, '4 Lake View, Thrissur', 680001,
 'asha.verma@example.com', 'India', 'Resident', 'India', 'Kerala', 'Ernakulam', '9847000001', '0484200001', '', '', 'Experienced', '3',
 '01/06/2010', 'I Don''t Have', 'IT', '', '', '', '', 'Software', 'Mobile', 'No CV Uploaded', 'Graduate', '', 'J2ME,', '', '', '', 'India', 'Karnataka', 'Bangalore Urban');
INSERT INTO JobLogin VALUES (1, '');
INSERT INTO JobQualification VALUES (1, 1, 'Govt. Higher Secondary School', 'Kerala State Board', 'Higher Secondary', '2008', '1020', '1200');
INSERT INTO JobQualification VALUES (1, 2, 'St. Teresa''s College', 'Mahatma Gandhi University', 'B.Sc. Computer Science', '2011', '1650', '2000');
INSERT INTO JobExperience VALUES (1, 1, 'Lakeside Mobile Software, Bangalore', '25000', '3 years', 'J2ME applications');
INSERT INTO tblCountry VALUES (1, 'India');
INSERT INTO tblCountry VALUES (2, 'Nepal');
INSERT INTO tblState VALUES (1, 1, 'Kerala');
INSERT INTO tblState VALUES (2, 1, 'Karnataka');
INSERT INTO tblState VALUES (3, 2, 'Bagmati');
INSERT INTO tblDistrict VALUES (1, 1, 1, 'Ernakulam');
INSERT INTO tblDistrict VALUES (2, 1, 1, 'Thrissur');
INSERT INTO tblDistrict VALUES (3, 2, 1, 'Bangalore Urban');
INSERT INTO tblDistrict VALUES (4, 2, 1, 'Mysore');
INSERT INTO tblDistrict VALUES (5, 3, 2, 'Kathmandu');
INSERT INTO JobCategory VALUES ('IT', 'Software', 'Mobile');
INSERT INTO JobCategory VALUES ('IT', 'Software', 'Web');
INSERT INTO JobCategory VALUES ('IT', 'Hardware', 'Networking');
INSERT INTO JobCategory VALUES ('Medical', 'Nursing', 'Intensive Care');
INSERT INTO JobCategory VALUES ('Medical', 'Pharmacy', 'Retail');
INSERT INTO tblQualification VALUES ('Secondary');
INSERT INTO tblQualification VALUES ('Higher Secondary');
INSERT INTO tblQualification VALUES ('Graduate');
INSERT INTO tblQualification VALUES ('Post Graduate');
