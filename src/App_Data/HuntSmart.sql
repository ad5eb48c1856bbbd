-- The HuntSmartEntities1 schema for SQLite.
CREATE TABLE Users (User_Id integer PRIMARY KEY, User_FirstName text, User_LastName text, User_Email text, User_EmailVerifStatus bit, User_Password text, User_Description text, User_ContactNo text, User_Gender text, User_DOB text, User_Dp text, User_CoverPhoto text, User_AccountCreationDate text, User_EmailPrivacyStatus bit, User_ContactNoPrivacyStatus bit, User_DOBPrivacyStatus bit, User_NamePrivacyStatus bit);
CREATE TABLE Reviews (Review_Id integer PRIMARY KEY, Review_UserId int, Review_CompanyId int, Review_Time datetime, Review_UserPrivacyStatus bit, Review_CRating real, Review_Feedback text);
CREATE TABLE Experiences (Exp_Id integer PRIMARY KEY, Exp_UserId int, Exp_CompanyId int, Exp_Designation text, Exp_StartDate datetime, Exp_EndDate datetime);
CREATE TABLE Educations (Education_Id integer PRIMARY KEY, Education_UserId int, Education_InstituteName text, Education_DegreeName text, Education_StartDate datetime, Education_EndDate datetime);
CREATE TABLE Companies (Company_Id integer PRIMARY KEY, Company_Name text);
CREATE TABLE TopCompanies (TopCompany_Id integer PRIMARY KEY, TopCompany_CompanyId int, Ranking int);
CREATE TABLE NewCompanies (NewCompany_Id integer PRIMARY KEY, NewCompany_CompanyId int, Ranking int);
CREATE TABLE PopularCompanies (PopularCompany_Id integer PRIMARY KEY, PopularCompany_CompanyId int, Ranking int);
CREATE TABLE Comments (Comment_Id integer PRIMARY KEY, Comment_ReviewId int, Comment_UserId int, Comment_Text text);
CREATE TABLE Replies (Reply_Id integer PRIMARY KEY, Reply_CommentId int, Reply_UserId int, Reply_Text text);
CREATE TABLE Skills (Skill_Id integer PRIMARY KEY, Skill_Name text);
CREATE TABLE UserSkills (UserSkill_Id integer PRIMARY KEY, UserSkill_SkillId int, UserSkill_UserId int);
CREATE TABLE UserSkill1 (UserSkill_Id integer PRIMARY KEY, UserSkill_UserId int, UseeSkill_SkillId int);
CREATE TABLE EmailVerificationCodes (EmailVerificationCode_Id integer PRIMARY KEY, EmailVerificationCode_UserId int);
CREATE TABLE PasswordVerificationCodes (PasswordVerificationCode_Id integer PRIMARY KEY, PasswordVerificationCode_UserId int);
