#pragma warning disable 1591

namespace IxtaVel.Common.LanteTorWCF {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="LanteTorWCF.LanteTorWCF")]
    public interface LanteTorWCF {
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/LoadApplicationConfiguration", ReplyAction="urn:LanteTorWCF/LoadApplicationConfigurationResponse")]
        System.IAsyncResult BeginLoadApplicationConfiguration(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLoadApplicationConfiguration(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/LoadMessageMaster", ReplyAction="urn:LanteTorWCF/LoadMessageMasterResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        System.IAsyncResult BeginLoadMessageMaster(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLoadMessageMaster(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/LoadSLMenus", ReplyAction="urn:LanteTorWCF/LoadSLMenusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        System.IAsyncResult BeginLoadSLMenus(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLoadSLMenus(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/LoadWinRTMenus", ReplyAction="urn:LanteTorWCF/LoadWinRTMenusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        System.IAsyncResult BeginLoadWinRTMenus(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLoadWinRTMenus(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/Login", ReplyAction="urn:LanteTorWCF/LoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginLogin(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/LoginWinRT", ReplyAction="urn:LanteTorWCF/LoginWinRTResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        System.IAsyncResult BeginLoginWinRT(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLoginWinRT(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/LogOff", ReplyAction="urn:LanteTorWCF/LogOffResponse")]
        System.IAsyncResult BeginLogOff(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/RetriveMembershipDet", ReplyAction="urn:LanteTorWCF/RetriveMembershipDetResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        System.IAsyncResult BeginRetriveMembershipDet(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndRetriveMembershipDet(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/RetriveMktTimings", ReplyAction="urn:LanteTorWCF/RetriveMktTimingsResponse")]
        System.IAsyncResult BeginRetriveMktTimings(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndRetriveMktTimings(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetServerDateTime", ReplyAction="urn:LanteTorWCF/GetServerDateTimeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        System.IAsyncResult BeginGetServerDateTime(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetServerDateTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/AuthenticateUserPassword", ReplyAction="urn:LanteTorWCF/AuthenticateUserPasswordResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        System.IAsyncResult BeginAuthenticateUserPassword(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndAuthenticateUserPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/WriteInfoLog", ReplyAction="urn:LanteTorWCF/WriteInfoLogResponse")]
        System.IAsyncResult BeginWriteInfoLog(string strRequest, System.AsyncCallback callback, object asyncState);
        
        void EndWriteInfoLog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/WriteExceptionLog", ReplyAction="urn:LanteTorWCF/WriteExceptionLogResponse")]
        System.IAsyncResult BeginWriteExceptionLog(string strRequest, System.AsyncCallback callback, object asyncState);
        
        void EndWriteExceptionLog(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetSecretQuestions", ReplyAction="urn:LanteTorWCF/GetSecretQuestionsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginGetSecretQuestions(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetSecretQuestions(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/SendForgotpwdRequest", ReplyAction="urn:LanteTorWCF/SendForgotpwdRequestResponse")]
        System.IAsyncResult BeginSendForgotpwdRequest(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSendForgotpwdRequest(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/SavePasswordSettings", ReplyAction="urn:LanteTorWCF/SavePasswordSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        System.IAsyncResult BeginSavePasswordSettings(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSavePasswordSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/CheckPasswordSettings", ReplyAction="urn:LanteTorWCF/CheckPasswordSettingsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        System.IAsyncResult BeginCheckPasswordSettings(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndCheckPasswordSettings(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetLinksDetail", ReplyAction="urn:LanteTorWCF/GetLinksDetailResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        System.IAsyncResult BeginGetLinksDetail(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetLinksDetail(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/CheckSession", ReplyAction="urn:LanteTorWCF/CheckSessionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        System.IAsyncResult BeginCheckSession(string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndCheckSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetFeed", ReplyAction="urn:LanteTorWCF/GetFeedResponse")]
        System.IAsyncResult BeginGetFeed(string uri, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<RSSItem> EndGetFeed(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetGroupId", ReplyAction="urn:LanteTorWCF/GetGroupIdResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        System.IAsyncResult BeginGetGroupId(string strUserId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetGroupId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/ValidateUser", ReplyAction="urn:LanteTorWCF/ValidateUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        System.IAsyncResult BeginValidateUser(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndValidateUser(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/SetAuthenticationStatus", ReplyAction="urn:LanteTorWCF/SetAuthenticationStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        System.IAsyncResult BeginSetAuthenticationStatus(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSetAuthenticationStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/AuthenticateUser", ReplyAction="urn:LanteTorWCF/AuthenticateUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        System.IAsyncResult BeginAuthenticateUser(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndAuthenticateUser(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/SynchronizeToken", ReplyAction="urn:LanteTorWCF/SynchronizeTokenResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginSynchronizeToken(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSynchronizeToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetAuthenticationStatus", ReplyAction="urn:LanteTorWCF/GetAuthenticationStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        System.IAsyncResult BeginGetAuthenticationStatus(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetAuthenticationStatus(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GenerateCipher", ReplyAction="urn:LanteTorWCF/GenerateCipherResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        System.IAsyncResult BeginGenerateCipher(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGenerateCipher(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GenerateNewCipher", ReplyAction="urn:LanteTorWCF/GenerateNewCipherResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        System.IAsyncResult BeginGenerateNewCipher(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGenerateNewCipher(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetCipherCoolingPeriod", ReplyAction="urn:LanteTorWCF/GetCipherCoolingPeriodResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        System.IAsyncResult BeginGetCipherCoolingPeriod(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetCipherCoolingPeriod(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetCipherType", ReplyAction="urn:LanteTorWCF/GetCipherTypeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        System.IAsyncResult BeginGetCipherType(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetCipherType(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/ValidateCipherForUser", ReplyAction="urn:LanteTorWCF/ValidateCipherForUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginValidateCipherForUser(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndValidateCipherForUser(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/ResetPasword", ReplyAction="urn:LanteTorWCF/ResetPaswordResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        System.IAsyncResult BeginResetPasword(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndResetPasword(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/UnlockAccount", ReplyAction="urn:LanteTorWCF/UnlockAccountResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        System.IAsyncResult BeginUnlockAccount(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndUnlockAccount(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetAccepetdNoticeStatus", ReplyAction="urn:LanteTorWCF/GetAccepetdNoticeStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginGetAccepetdNoticeStatus(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetAccepetdNoticeStatus(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/SaveNoticeStatusDetails", ReplyAction="urn:LanteTorWCF/SaveNoticeStatusDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        System.IAsyncResult BeginSaveNoticeStatusDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSaveNoticeStatusDetails(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetUserPreferences", ReplyAction="urn:LanteTorWCF/GetUserPreferencesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        System.IAsyncResult BeginGetUserPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetUserPreferences(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/SaveUserGeneralPreferences", ReplyAction="urn:LanteTorWCF/SaveUserGeneralPreferencesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        System.IAsyncResult BeginSaveUserGeneralPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSaveUserGeneralPreferences(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/RestoreUserGeneralPreferences", ReplyAction="urn:LanteTorWCF/RestoreUserGeneralPreferencesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        System.IAsyncResult BeginRestoreUserGeneralPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndRestoreUserGeneralPreferences(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetClientInboxDetails", ReplyAction="urn:LanteTorWCF/GetClientInboxDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginGetClientInboxDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetClientInboxDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetSubjectCategory", ReplyAction="urn:LanteTorWCF/GetSubjectCategoryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginGetSubjectCategory(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetSubjectCategory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/InsertClientMails", ReplyAction="urn:LanteTorWCF/InsertClientMailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginInsertClientMails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndInsertClientMails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/GetClientFacilityTemplateDetails", ReplyAction="urn:LanteTorWCF/GetClientFacilityTemplateDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginGetClientFacilityTemplateDetails(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetClientFacilityTemplateDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/HotkeyTemplate", ReplyAction="urn:LanteTorWCF/HotkeyTemplateResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginHotkeyTemplate(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndHotkeyTemplate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/LoadCultureMaster", ReplyAction="urn:LanteTorWCF/LoadCultureMasterResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginLoadCultureMaster(string strCulture, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndLoadCultureMaster(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:LanteTorWCF/ReturnEncryptedUserId", ReplyAction="urn:LanteTorWCF/ReturnEncryptedUserIdResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataColumn>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SLDataColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, SLDataTable>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RSSItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RSSItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        System.IAsyncResult BeginReturnEncryptedUserId(string strUserId, string strMenuLink, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndReturnEncryptedUserId(System.IAsyncResult result);
    }
}
