using System.CodeDom.Compiler;
using System.ComponentModel;

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void AddEnjoyCompletedEventHandler(object sender, AddEnjoyCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void AddLessonInfoCompletedEventHandler(object sender, AddLessonInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void AddSendCodeCompletedEventHandler(object sender, AddSendCodeCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void AddTeacherChangeCompletedEventHandler(object sender, AddTeacherChangeCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void CheckLoginCompletedEventHandler(object sender, CheckLoginCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void DeleteEnjoyCompletedEventHandler(object sender, DeleteEnjoyCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void EditEmailCompletedEventHandler(object sender, EditEmailCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void EditEnjoyCompletedEventHandler(object sender, EditEnjoyCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void EditPassWordCompletedEventHandler(object sender, EditPassWordCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void EditPhoneCompletedEventHandler(object sender, EditPhoneCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void EditUserCompletedEventHandler(object sender, EditUserCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void EnjoyListCompletedEventHandler(object sender, EnjoyListCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetAllAddDataCompletedEventHandler(object sender, GetAllAddDataCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetAllDelDataCompletedEventHandler(object sender, GetAllDelDataCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetAllUpdateDataCompletedEventHandler(object sender, GetAllUpdateDataCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetAppListAllCompletedEventHandler(object sender, GetAppListAllCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetAppListByUserIDCompletedEventHandler(object sender, GetAppListByUserIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetBaseDataClassCompletedEventHandler(object sender, GetBaseDataClassCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetChapterCompletedEventHandler(object sender, GetChapterCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetClassesListCompletedEventHandler(object sender, GetClassesListCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetDistrictChildCompletedEventHandler(object sender, GetDistrictChildCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetEnjoyCompletedEventHandler(object sender, GetEnjoyCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetLessonClassListCompletedEventHandler(object sender, GetLessonClassListCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetLessonDataCompletedEventHandler(object sender, GetLessonDataCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetLessonDayCompletedEventHandler(object sender, GetLessonDayCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetLessonDetailCompletedEventHandler(object sender, GetLessonDetailCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetLessonRecourseCompletedEventHandler(object sender, GetLessonRecourseCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetManagementByUserIDCompletedEventHandler(object sender, GetManagementByUserIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetNationCompletedEventHandler(object sender, GetNationCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetPhaseCompletedEventHandler(object sender, GetPhaseCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetRecourseRelationListCompletedEventHandler(object sender, GetRecourseRelationListCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetSchoolByDistrictIDCompletedEventHandler(object sender, GetSchoolByDistrictIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetSchoolByIDCompletedEventHandler(object sender, GetSchoolByIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetSchoolByUserIDCompletedEventHandler(object sender, GetSchoolByUserIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetSpecifyTableCompletedEventHandler(object sender, GetSpecifyTableCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetStuctCompletedEventHandler(object sender, GetStuctCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetStudentByUserIDCompletedEventHandler(object sender, GetStudentByUserIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetTableDataCompletedEventHandler(object sender, GetTableDataCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetTeacherByUserIDCompletedEventHandler(object sender, GetTeacherByUserIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetTeacherChangeByUserIDCompletedEventHandler(object sender, GetTeacherChangeByUserIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetUserAccessTokenCompletedEventHandler(object sender, GetUserAccessTokenCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetUserBaseInfoCompletedEventHandler(object sender, GetUserBaseInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetUserByUserIDCompletedEventHandler(object sender, GetUserByUserIDCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetUserInfoCompletedEventHandler(object sender, GetUserInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetUserLoginCompletedEventHandler(object sender, GetUserLoginCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void GetUserMoreInfoCompletedEventHandler(object sender, GetUserMoreInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void ModifyAppUseTimeCompletedEventHandler(object sender, ModifyAppUseTimeCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void PhoneValidCompletedEventHandler(object sender, PhoneValidCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void SendEmailCodeCompletedEventHandler(object sender, SendEmailCodeCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void SendPhoneCodeCompletedEventHandler(object sender, SendPhoneCodeCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void SetAppOperationCompletedEventHandler(object sender, SetAppOperationCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void SetLessonIsSendCompletedEventHandler(object sender, SetLessonIsSendCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void ShareLessonToDynamicCompletedEventHandler(object sender, ShareLessonToDynamicCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void ShareLessonToFrendCompletedEventHandler(object sender, ShareLessonToFrendCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void SynchroAddStateCompletedEventHandler(object sender, SynchroAddStateCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void SynchroDelStateCompletedEventHandler(object sender, SynchroDelStateCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void SynchroUpdateStateCompletedEventHandler(object sender, SynchroUpdateStateCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void UserFaceUpdateCompletedEventHandler(object sender, UserFaceUpdateCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void addAccountCompletedEventHandler(object sender, addAccountCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void addAccountServicesCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void addAccountsCompletedEventHandler(object sender, addAccountsCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void addValidAccountsCompletedEventHandler(object sender, addValidAccountsCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void checkTicketCompletedEventHandler(object sender, checkTicketCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void clientLoginCompletedEventHandler(object sender, clientLoginCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void deleteAccountsCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void invalidateCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void isServiceContainsCompletedEventHandler(object sender, isServiceContainsCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void modifyAccountCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void modifyAccountPassword1CompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void modifyAccountPasswordCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void modifyAccountsCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void modifyPasswordByUsernameCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void modifyValidAccountsCompletedEventHandler(object sender, modifyValidAccountsCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void queryAccountCompletedEventHandler(object sender, queryAccountCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void queryAccountsCompletedEventHandler(object sender, queryAccountsCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void queryExistsAccountUsernamesCompletedEventHandler(object sender, queryExistsAccountUsernamesCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void queryServiceCompletedEventHandler(object sender, queryServiceCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void removeAccountCompletedEventHandler(object sender, removeAccountCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void removeAccountsCompletedEventHandler(object sender, removeAccountsCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void removeServiceCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void removeServicesCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void sayHelloCompletedEventHandler(object sender, sayHelloCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void searchAccountsCompletedEventHandler(object sender, searchAccountsCompletedEventArgs e);
