namespace DaldaRen.LUCDUXService
{
    using System.ServiceModel;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LUCDUXService.IRemoterControlService", CallbackContract=typeof(IRemoterControlServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IRemoterControlService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/ConnectLUC", ReplyAction="http://tempuri.org/IRemoterControlService/ConnectLUCResponse")]
        void ConnectLUC();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/ConnectLUC", ReplyAction="http://tempuri.org/IRemoterControlService/ConnectLUCResponse")]
        System.IAsyncResult BeginConnectLUC(System.AsyncCallback callback, object asyncState);
        
        void EndConnectLUC(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetCompleteInformation", ReplyAction="http://tempuri.org/IRemoterControlService/GetCompleteInformationResponse")]
        ControlUnit GetCompleteInformation();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetCompleteInformation", ReplyAction="http://tempuri.org/IRemoterControlService/GetCompleteInformationResponse")]
        System.IAsyncResult BeginGetCompleteInformation(System.AsyncCallback callback, object asyncState);
        
        ControlUnit EndGetCompleteInformation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/EnableNotifications", ReplyAction="http://tempuri.org/IRemoterControlService/EnableNotificationsResponse")]
        void EnableNotifications();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/EnableNotifications", ReplyAction="http://tempuri.org/IRemoterControlService/EnableNotificationsResponse")]
        System.IAsyncResult BeginEnableNotifications(System.AsyncCallback callback, object asyncState);
        
        void EndEnableNotifications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/DisableNotifications", ReplyAction="http://tempuri.org/IRemoterControlService/DisableNotificationsResponse")]
        void DisableNotifications();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/DisableNotifications", ReplyAction="http://tempuri.org/IRemoterControlService/DisableNotificationsResponse")]
        System.IAsyncResult BeginDisableNotifications(System.AsyncCallback callback, object asyncState);
        
        void EndDisableNotifications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/PantiltGoLeft", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoLeftResponse")]
        DaldaRen.Tools.XError PantiltGoLeft();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/PantiltGoLeft", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoLeftResponse")]
        System.IAsyncResult BeginPantiltGoLeft(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndPantiltGoLeft(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/PantiltGoRight", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoRightResponse")]
        DaldaRen.Tools.XError PantiltGoRight();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/PantiltGoRight", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoRightResponse")]
        System.IAsyncResult BeginPantiltGoRight(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndPantiltGoRight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/PantiltGoUp", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoUpResponse")]
        DaldaRen.Tools.XError PantiltGoUp();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/PantiltGoUp", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoUpResponse")]
        System.IAsyncResult BeginPantiltGoUp(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndPantiltGoUp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/PantiltGoDown", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoDownResponse")]
        DaldaRen.Tools.XError PantiltGoDown();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/PantiltGoDown", ReplyAction="http://tempuri.org/IRemoterControlService/PantiltGoDownResponse")]
        System.IAsyncResult BeginPantiltGoDown(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndPantiltGoDown(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/StopPantilt", ReplyAction="http://tempuri.org/IRemoterControlService/StopPantiltResponse")]
        DaldaRen.Tools.XError StopPantilt();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/StopPantilt", ReplyAction="http://tempuri.org/IRemoterControlService/StopPantiltResponse")]
        System.IAsyncResult BeginStopPantilt(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndStopPantilt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/BeginPantiltSelfCheck", ReplyAction="http://tempuri.org/IRemoterControlService/BeginPantiltSelfCheckResponse")]
        DaldaRen.Tools.XError BeginPantiltSelfCheck();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/BeginPantiltSelfCheck", ReplyAction="http://tempuri.org/IRemoterControlService/BeginPantiltSelfCheckResponse")]
        System.IAsyncResult BeginBeginPantiltSelfCheck(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndBeginPantiltSelfCheck(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/RotateTo", ReplyAction="http://tempuri.org/IRemoterControlService/RotateToResponse")]
        void RotateTo(float heading, float pitch);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/RotateTo", ReplyAction="http://tempuri.org/IRemoterControlService/RotateToResponse")]
        System.IAsyncResult BeginRotateTo(float heading, float pitch, System.AsyncCallback callback, object asyncState);
        
        void EndRotateTo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SetHeading", ReplyAction="http://tempuri.org/IRemoterControlService/SetHeadingResponse")]
        void SetHeading(float heading);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SetHeading", ReplyAction="http://tempuri.org/IRemoterControlService/SetHeadingResponse")]
        System.IAsyncResult BeginSetHeading(float heading, System.AsyncCallback callback, object asyncState);
        
        void EndSetHeading(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SetPitch", ReplyAction="http://tempuri.org/IRemoterControlService/SetPitchResponse")]
        void SetPitch(float pitch);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SetPitch", ReplyAction="http://tempuri.org/IRemoterControlService/SetPitchResponse")]
        System.IAsyncResult BeginSetPitch(float pitch, System.AsyncCallback callback, object asyncState);
        
        void EndSetPitch(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/StartAcquire", ReplyAction="http://tempuri.org/IRemoterControlService/StartAcquireResponse")]
        DaldaRen.Tools.XError StartAcquire(DaldaRen.Tools.OperationParameters param);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/StartAcquire", ReplyAction="http://tempuri.org/IRemoterControlService/StartAcquireResponse")]
        System.IAsyncResult BeginStartAcquire(DaldaRen.Tools.OperationParameters param, System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndStartAcquire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/StopAcquire", ReplyAction="http://tempuri.org/IRemoterControlService/StopAcquireResponse")]
        void StopAcquire();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/StopAcquire", ReplyAction="http://tempuri.org/IRemoterControlService/StopAcquireResponse")]
        System.IAsyncResult BeginStopAcquire(System.AsyncCallback callback, object asyncState);

        void EndStopAcquire(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SetFakeHeadingOnInit", ReplyAction="http://tempuri.org/IRemoterControlService/SetFakeHeadingOnInitResponse")]
        void SetFakeHeadingOnInit(float fakeHeading);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SetFakeHeadingOnInit", ReplyAction="http://tempuri.org/IRemoterControlService/SetFakeHeadingOnInitResponse")]
        System.IAsyncResult BeginSetFakeHeadingOnInit(float fakeHeading, System.AsyncCallback callback, object asyncState);
        
        void EndSetFakeHeadingOnInit(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetFakeHeadingOnInit", ReplyAction="http://tempuri.org/IRemoterControlService/GetFakeHeadingOnInitResponse")]
        float GetFakeHeadingOnInit();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetFakeHeadingOnInit", ReplyAction="http://tempuri.org/IRemoterControlService/GetFakeHeadingOnInitResponse")]
        System.IAsyncResult BeginGetFakeHeadingOnInit(System.AsyncCallback callback, object asyncState);
        
        float EndGetFakeHeadingOnInit(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetAcquisitionState", ReplyAction="http://tempuri.org/IRemoterControlService/GetAcquisitionStateResponse")]
        DaldaRen.Tools.LUCItemStatu GetAcquisitionState();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetAcquisitionState", ReplyAction="http://tempuri.org/IRemoterControlService/GetAcquisitionStateResponse")]
        System.IAsyncResult BeginGetAcquisitionState(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.LUCItemStatu EndGetAcquisitionState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetRelayStates", ReplyAction="http://tempuri.org/IRemoterControlService/GetRelayStatesResponse")]
        int GetRelayStates();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetRelayStates", ReplyAction="http://tempuri.org/IRemoterControlService/GetRelayStatesResponse")]
        System.IAsyncResult BeginGetRelayStates(System.AsyncCallback callback, object asyncState);
        
        int EndGetRelayStates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetItemsStatu", ReplyAction="http://tempuri.org/IRemoterControlService/GetItemsStatuResponse")]
        ItemsStatuPackage GetItemsStatu();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetItemsStatu", ReplyAction="http://tempuri.org/IRemoterControlService/GetItemsStatuResponse")]
        System.IAsyncResult BeginGetItemsStatu(System.AsyncCallback callback, object asyncState);
        
        ItemsStatuPackage EndGetItemsStatu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetRuntimeParams", ReplyAction="http://tempuri.org/IRemoterControlService/GetRuntimeParamsResponse")]
        RuntimeParamsPackage GetRuntimeParams();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetRuntimeParams", ReplyAction="http://tempuri.org/IRemoterControlService/GetRuntimeParamsResponse")]
        System.IAsyncResult BeginGetRuntimeParams(System.AsyncCallback callback, object asyncState);
        
        RuntimeParamsPackage EndGetRuntimeParams(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetOperationParameters", ReplyAction="http://tempuri.org/IRemoterControlService/GetOperationParametersResponse")]
        DaldaRen.Tools.OperationParameters GetOperationParameters();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetOperationParameters", ReplyAction="http://tempuri.org/IRemoterControlService/GetOperationParametersResponse")]
        System.IAsyncResult BeginGetOperationParameters(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.OperationParameters EndGetOperationParameters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetMode", ReplyAction="http://tempuri.org/IRemoterControlService/GetModeResponse")]
        DaldaRen.Tools.LidarMode GetMode();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetMode", ReplyAction="http://tempuri.org/IRemoterControlService/GetModeResponse")]
        System.IAsyncResult BeginGetMode(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.LidarMode EndGetMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SetMode", ReplyAction="http://tempuri.org/IRemoterControlService/SetModeResponse")]
        DaldaRen.Tools.LidarMode SetMode(DaldaRen.Tools.LidarMode mode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SetMode", ReplyAction="http://tempuri.org/IRemoterControlService/SetModeResponse")]
        System.IAsyncResult BeginSetMode(DaldaRen.Tools.LidarMode mode, System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.LidarMode EndSetMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/BeginQueryLidarData", ReplyAction="http://tempuri.org/IRemoterControlService/BeginQueryLidarDataResponse")]
        void BeginQueryLidarData(System.DateTime dtFrom, System.DateTime dtTo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/BeginQueryLidarData", ReplyAction="http://tempuri.org/IRemoterControlService/BeginQueryLidarDataResponse")]
        System.IAsyncResult BeginBeginQueryLidarData(System.DateTime dtFrom, System.DateTime dtTo, System.AsyncCallback callback, object asyncState);
        
        void EndBeginQueryLidarData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/ReadNext", ReplyAction="http://tempuri.org/IRemoterControlService/ReadNextResponse")]
        DaldaRen.Tools.LidarRawData ReadNext();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/ReadNext", ReplyAction="http://tempuri.org/IRemoterControlService/ReadNextResponse")]
        System.IAsyncResult BeginReadNext(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.LidarRawData EndReadNext(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/ReadNextRuntimeRawData", ReplyAction="http://tempuri.org/IRemoterControlService/ReadNextRuntimeRawDataResponse")]
        RuntimeRawDataPackage ReadNextRuntimeRawData();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/ReadNextRuntimeRawData", ReplyAction="http://tempuri.org/IRemoterControlService/ReadNextRuntimeRawDataResponse")]
        System.IAsyncResult BeginReadNextRuntimeRawData(System.AsyncCallback callback, object asyncState);
        
        RuntimeRawDataPackage EndReadNextRuntimeRawData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetAvaliableDates", ReplyAction="http://tempuri.org/IRemoterControlService/GetAvaliableDatesResponse")]
        System.DateTime[] GetAvaliableDates();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetAvaliableDates", ReplyAction="http://tempuri.org/IRemoterControlService/GetAvaliableDatesResponse")]
        System.IAsyncResult BeginGetAvaliableDates(System.AsyncCallback callback, object asyncState);
        
        System.DateTime[] EndGetAvaliableDates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetDefaultAlgrithmParameter", ReplyAction="http://tempuri.org/IRemoterControlService/GetDefaultAlgrithmParameterResponse")]
        DaldaRen.Tools.AlgrithmParams GetDefaultAlgrithmParameter();
       
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetDefaultAlgrithmParameter", ReplyAction="http://tempuri.org/IRemoterControlService/GetDefaultAlgrithmParameterResponse")]
        System.IAsyncResult BeginGetDefaultAlgrithmParameter(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.AlgrithmParams EndGetDefaultAlgrithmParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SetDefaultAlgrithmParameter", ReplyAction="http://tempuri.org/IRemoterControlService/SetDefaultAlgrithmParameterResponse")]
        bool SetDefaultAlgrithmParameter(DaldaRen.Tools.AlgrithmParams param);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SetDefaultAlgrithmParameter", ReplyAction="http://tempuri.org/IRemoterControlService/SetDefaultAlgrithmParameterResponse")]
        System.IAsyncResult BeginSetDefaultAlgrithmParameter(DaldaRen.Tools.AlgrithmParams param, System.AsyncCallback callback, object asyncState);
        
        bool EndSetDefaultAlgrithmParameter(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetCurrentScan", ReplyAction="http://tempuri.org/IRemoterControlService/GetCurrentScanResponse")]
        DaldaRen.Tools.Scan GetCurrentScan();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetCurrentScan", ReplyAction="http://tempuri.org/IRemoterControlService/GetCurrentScanResponse")]
        System.IAsyncResult BeginGetCurrentScan(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.Scan EndGetCurrentScan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetCurrentSailing", ReplyAction="http://tempuri.org/IRemoterControlService/GetCurrentSailingResponse")]
        DaldaRen.Tools.Sailing GetCurrentSailing();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetCurrentSailing", ReplyAction="http://tempuri.org/IRemoterControlService/GetCurrentSailingResponse")]
        System.IAsyncResult BeginGetCurrentSailing(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.Sailing EndGetCurrentSailing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/IsEnvCamEnabled", ReplyAction="http://tempuri.org/IRemoterControlService/IsEnvCamEnabledResponse")]
        bool IsEnvCamEnabled();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/IsEnvCamEnabled", ReplyAction="http://tempuri.org/IRemoterControlService/IsEnvCamEnabledResponse")]
        System.IAsyncResult BeginIsEnvCamEnabled(System.AsyncCallback callback, object asyncState);
        
        bool EndIsEnvCamEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetEnvSettings", ReplyAction="http://tempuri.org/IRemoterControlService/GetEnvSettingsResponse")]
        EnvCamConfiguration GetEnvSettings();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetEnvSettings", ReplyAction="http://tempuri.org/IRemoterControlService/GetEnvSettingsResponse")]
        System.IAsyncResult BeginGetEnvSettings(System.AsyncCallback callback, object asyncState);
        
        EnvCamConfiguration EndGetEnvSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SetEnvSettings", ReplyAction="http://tempuri.org/IRemoterControlService/SetEnvSettingsResponse")]
        void SetEnvSettings(EnvCamConfiguration settings);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SetEnvSettings", ReplyAction="http://tempuri.org/IRemoterControlService/SetEnvSettingsResponse")]
        System.IAsyncResult BeginSetEnvSettings(EnvCamConfiguration settings, System.AsyncCallback callback, object asyncState);
        
        void EndSetEnvSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/BeginSyncData", ReplyAction="http://tempuri.org/IRemoterControlService/BeginSyncDataResponse")]
        void BeginSyncData(System.DateTime dtFrom);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/BeginSyncData", ReplyAction="http://tempuri.org/IRemoterControlService/BeginSyncDataResponse")]
        System.IAsyncResult BeginBeginSyncData(System.DateTime dtFrom, System.AsyncCallback callback, object asyncState);
        
        void EndBeginSyncData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SyncNext", ReplyAction="http://tempuri.org/IRemoterControlService/SyncNextResponse")]
        DaldaRen.Tools.LidarRawData SyncNext();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SyncNext", ReplyAction="http://tempuri.org/IRemoterControlService/SyncNextResponse")]
        System.IAsyncResult BeginSyncNext(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.LidarRawData EndSyncNext(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/BeginSyncScan", ReplyAction="http://tempuri.org/IRemoterControlService/BeginSyncScanResponse")]
        void BeginSyncScan(System.DateTime dtAfter);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/BeginSyncScan", ReplyAction="http://tempuri.org/IRemoterControlService/BeginSyncScanResponse")]
        System.IAsyncResult BeginBeginSyncScan(System.DateTime dtAfter, System.AsyncCallback callback, object asyncState);
        
        void EndBeginSyncScan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SyncNextScan", ReplyAction="http://tempuri.org/IRemoterControlService/SyncNextScanResponse")]
        DaldaRen.Tools.Scan SyncNextScan();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SyncNextScan", ReplyAction="http://tempuri.org/IRemoterControlService/SyncNextScanResponse")]
        System.IAsyncResult BeginSyncNextScan(System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.Scan EndSyncNextScan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetScan", ReplyAction="http://tempuri.org/IRemoterControlService/GetScanResponse")]
        DaldaRen.Tools.Scan GetScan(System.DateTime dt);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetScan", ReplyAction="http://tempuri.org/IRemoterControlService/GetScanResponse")]
        System.IAsyncResult BeginGetScan(System.DateTime dt, System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.Scan EndGetScan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetScans", ReplyAction="http://tempuri.org/IRemoterControlService/GetScansResponse")]
        DaldaRen.Tools.Scan[] GetScans(System.DateTime dtFrom, System.DateTime dtTo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetScans", ReplyAction="http://tempuri.org/IRemoterControlService/GetScansResponse")]
        System.IAsyncResult BeginGetScans(System.DateTime dtFrom, System.DateTime dtTo, System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.Scan[] EndGetScans(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetCoaxialCam", ReplyAction="http://tempuri.org/IRemoterControlService/GetCoaxialCamResponse")]
        bool GetCoaxialCam();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetCoaxialCam", ReplyAction="http://tempuri.org/IRemoterControlService/GetCoaxialCamResponse")]
        System.IAsyncResult BeginGetCoaxialCam(System.AsyncCallback callback, object asyncState);
        
        bool EndGetCoaxialCam(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/ReleaseCoaxialCam", ReplyAction="http://tempuri.org/IRemoterControlService/ReleaseCoaxialCamResponse")]
        void ReleaseCoaxialCam();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/ReleaseCoaxialCam", ReplyAction="http://tempuri.org/IRemoterControlService/ReleaseCoaxialCamResponse")]
        System.IAsyncResult BeginReleaseCoaxialCam(System.AsyncCallback callback, object asyncState);
        
        void EndReleaseCoaxialCam(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetCoaxialCamZoomRate", ReplyAction="http://tempuri.org/IRemoterControlService/GetCoaxialCamZoomRateResponse")]
        float GetCoaxialCamZoomRate();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetCoaxialCamZoomRate", ReplyAction="http://tempuri.org/IRemoterControlService/GetCoaxialCamZoomRateResponse")]
        System.IAsyncResult BeginGetCoaxialCamZoomRate(System.AsyncCallback callback, object asyncState);
        
        float EndGetCoaxialCamZoomRate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/SetCoaxialCamZoomRate", ReplyAction="http://tempuri.org/IRemoterControlService/SetCoaxialCamZoomRateResponse")]
        void SetCoaxialCamZoomRate(float zoomRate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/SetCoaxialCamZoomRate", ReplyAction="http://tempuri.org/IRemoterControlService/SetCoaxialCamZoomRateResponse")]
        System.IAsyncResult BeginSetCoaxialCamZoomRate(float zoomRate, System.AsyncCallback callback, object asyncState);
        
        void EndSetCoaxialCamZoomRate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/Compute", ReplyAction="http://tempuri.org/IRemoterControlService/ComputeResponse")]
        DaldaRen.Tools.XError Compute(System.DateTime dtFrom, System.DateTime dtTo, DaldaRen.Tools.AlgrithmParams methodParams, ComputeStatisticsConfig statisticsConfig);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/Compute", ReplyAction="http://tempuri.org/IRemoterControlService/ComputeResponse")]
        System.IAsyncResult BeginCompute(System.DateTime dtFrom, System.DateTime dtTo, DaldaRen.Tools.AlgrithmParams methodParams, ComputeStatisticsConfig statisticsConfig, System.AsyncCallback callback, object asyncState);
        
        DaldaRen.Tools.XError EndCompute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetNextComputeData", ReplyAction="http://tempuri.org/IRemoterControlService/GetNextComputeDataResponse")]
        ComputedResult GetNextComputeData(DaldaRen.Tools.Algrithm requestedMethods);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetNextComputeData", ReplyAction="http://tempuri.org/IRemoterControlService/GetNextComputeDataResponse")]
        System.IAsyncResult BeginGetNextComputeData(DaldaRen.Tools.Algrithm requestedMethods, System.AsyncCallback callback, object asyncState);
        
        ComputedResult EndGetNextComputeData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/GetServiceVersion", ReplyAction="http://tempuri.org/IRemoterControlService/GetServiceVersionResponse")]
        string GetServiceVersion();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/GetServiceVersion", ReplyAction="http://tempuri.org/IRemoterControlService/GetServiceVersionResponse")]
        System.IAsyncResult BeginGetServiceVersion(System.AsyncCallback callback, object asyncState);
        
        string EndGetServiceVersion(System.IAsyncResult result);
    }
}
