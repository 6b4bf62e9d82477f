namespace DaldaRen.LUCDUXService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RemoterControlServiceClient : System.ServiceModel.DuplexClientBase<IRemoterControlService>, IRemoterControlService {
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginConnectLUCDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndConnectLUCDelegate;
        
        private System.Threading.SendOrPostCallback onConnectLUCCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetCompleteInformationDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetCompleteInformationDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompleteInformationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginEnableNotificationsDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndEnableNotificationsDelegate;
        
        private System.Threading.SendOrPostCallback onEnableNotificationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginDisableNotificationsDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndDisableNotificationsDelegate;
        
        private System.Threading.SendOrPostCallback onDisableNotificationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginPantiltGoLeftDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndPantiltGoLeftDelegate;
        
        private System.Threading.SendOrPostCallback onPantiltGoLeftCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginPantiltGoRightDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndPantiltGoRightDelegate;
        
        private System.Threading.SendOrPostCallback onPantiltGoRightCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginPantiltGoUpDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndPantiltGoUpDelegate;
        
        private System.Threading.SendOrPostCallback onPantiltGoUpCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginPantiltGoDownDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndPantiltGoDownDelegate;
        
        private System.Threading.SendOrPostCallback onPantiltGoDownCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginStopPantiltDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndStopPantiltDelegate;
        
        private System.Threading.SendOrPostCallback onStopPantiltCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginBeginPantiltSelfCheckDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndBeginPantiltSelfCheckDelegate;
        
        private System.Threading.SendOrPostCallback onBeginPantiltSelfCheckCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginRotateToDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndRotateToDelegate;
        
        private System.Threading.SendOrPostCallback onRotateToCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSetHeadingDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSetHeadingDelegate;
        
        private System.Threading.SendOrPostCallback onSetHeadingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSetPitchDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSetPitchDelegate;
        
        private System.Threading.SendOrPostCallback onSetPitchCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginStartAcquireDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndStartAcquireDelegate;
        
        private System.Threading.SendOrPostCallback onStartAcquireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginStopAcquireDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndStopAcquireDelegate;
        
        private System.Threading.SendOrPostCallback onStopAcquireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSetFakeHeadingOnInitDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSetFakeHeadingOnInitDelegate;
        
        private System.Threading.SendOrPostCallback onSetFakeHeadingOnInitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetFakeHeadingOnInitDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetFakeHeadingOnInitDelegate;
        
        private System.Threading.SendOrPostCallback onGetFakeHeadingOnInitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetAcquisitionStateDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetAcquisitionStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetAcquisitionStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetRelayStatesDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetRelayStatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRelayStatesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetItemsStatuDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetItemsStatuDelegate;
        
        private System.Threading.SendOrPostCallback onGetItemsStatuCompletedDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetRuntimeParamsDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetRuntimeParamsDelegate;

        private System.Threading.SendOrPostCallback onGetRuntimeParamsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetOperationParametersDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetOperationParametersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOperationParametersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetModeDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetModeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSetModeDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSetModeDelegate;
        
        private System.Threading.SendOrPostCallback onSetModeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginBeginQueryLidarDataDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndBeginQueryLidarDataDelegate;

        private System.Threading.SendOrPostCallback onBeginQueryLidarDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginReadNextDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndReadNextDelegate;
        
        private System.Threading.SendOrPostCallback onReadNextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginReadNextRuntimeRawDataDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndReadNextRuntimeRawDataDelegate;

        private System.Threading.SendOrPostCallback onReadNextRuntimeRawDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetAvaliableDatesDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetAvaliableDatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvaliableDatesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetDefaultAlgrithmParameterDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetDefaultAlgrithmParameterDelegate;
        
        private System.Threading.SendOrPostCallback onGetDefaultAlgrithmParameterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSetDefaultAlgrithmParameterDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSetDefaultAlgrithmParameterDelegate;
        
        private System.Threading.SendOrPostCallback onSetDefaultAlgrithmParameterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetCurrentScanDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetCurrentScanDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentScanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetCurrentSailingDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetCurrentSailingDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentSailingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginIsEnvCamEnabledDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndIsEnvCamEnabledDelegate;
        
        private System.Threading.SendOrPostCallback onIsEnvCamEnabledCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetEnvSettingsDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetEnvSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetEnvSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSetEnvSettingsDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSetEnvSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onSetEnvSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginBeginSyncDataDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndBeginSyncDataDelegate;
        
        private System.Threading.SendOrPostCallback onBeginSyncDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSyncNextDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSyncNextDelegate;
        
        private System.Threading.SendOrPostCallback onSyncNextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginBeginSyncScanDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndBeginSyncScanDelegate;
        
        private System.Threading.SendOrPostCallback onBeginSyncScanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSyncNextScanDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSyncNextScanDelegate;
        
        private System.Threading.SendOrPostCallback onSyncNextScanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetScanDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetScanDelegate;
        
        private System.Threading.SendOrPostCallback onGetScanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetScansDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetScansDelegate;
        
        private System.Threading.SendOrPostCallback onGetScansCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetCoaxialCamDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetCoaxialCamDelegate;
        
        private System.Threading.SendOrPostCallback onGetCoaxialCamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginReleaseCoaxialCamDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndReleaseCoaxialCamDelegate;
        
        private System.Threading.SendOrPostCallback onReleaseCoaxialCamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetCoaxialCamZoomRateDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetCoaxialCamZoomRateDelegate;
        
        private System.Threading.SendOrPostCallback onGetCoaxialCamZoomRateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginSetCoaxialCamZoomRateDelegate;
        
        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndSetCoaxialCamZoomRateDelegate;
        
        private System.Threading.SendOrPostCallback onSetCoaxialCamZoomRateCompletedDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginComputeDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndComputeDelegate;

        private System.Threading.SendOrPostCallback onComputeCompletedDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetNextComputeDataDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetNextComputeDataDelegate;

        private System.Threading.SendOrPostCallback onGetNextComputeDataCompletedDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate onBeginGetServiceVersionDelegate;

        private System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate onEndGetServiceVersionDelegate;

        private System.Threading.SendOrPostCallback onGetServiceVersionCompletedDelegate;
        
        /// <remarks/>
        public RemoterControlServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        /// <remarks/>
        public RemoterControlServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        /// <remarks/>
        public RemoterControlServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public RemoterControlServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public RemoterControlServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ConnectLUCCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCompleteInformationCompletedEventArgs> GetCompleteInformationCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnableNotificationsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DisableNotificationsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PantiltGoLeftCompletedEventArgs> PantiltGoLeftCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PantiltGoRightCompletedEventArgs> PantiltGoRightCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PantiltGoUpCompletedEventArgs> PantiltGoUpCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PantiltGoDownCompletedEventArgs> PantiltGoDownCompleted;
        
        /// <remarks/>
        public event System.EventHandler<StopPantiltCompletedEventArgs> StopPantiltCompleted;
        
        /// <remarks/>
        public event System.EventHandler<BeginPantiltSelfCheckCompletedEventArgs> BeginPantiltSelfCheckCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RotateToCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetHeadingCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPitchCompleted;
        
        /// <remarks/>
        public event System.EventHandler<StartAcquireCompletedEventArgs> StartAcquireCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopAcquireCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFakeHeadingOnInitCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetFakeHeadingOnInitCompletedEventArgs> GetFakeHeadingOnInitCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAcquisitionStateCompletedEventArgs> GetAcquisitionStateCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetRelayStatesCompletedEventArgs> GetRelayStatesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetItemsStatuCompletedEventArgs> GetItemsStatuCompleted;

        /// <remarks/>
        public event System.EventHandler<GetRuntimeParamsCompletedEventArgs> GetRuntimeParamsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOperationParametersCompletedEventArgs> GetOperationParametersCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetModeCompletedEventArgs> GetModeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SetModeCompletedEventArgs> SetModeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BeginQueryLidarDataCompleted;

        /// <remarks/>
        public event System.EventHandler<ReadNextCompletedEventArgs> ReadNextCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ReadNextRuntimeRawDataCompletedEventArgs> ReadNextRuntimeRawDataCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAvaliableDatesCompletedEventArgs> GetAvaliableDatesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetDefaultAlgrithmParameterCompletedEventArgs> GetDefaultAlgrithmParameterCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SetDefaultAlgrithmParameterCompletedEventArgs> SetDefaultAlgrithmParameterCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCurrentScanCompletedEventArgs> GetCurrentScanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCurrentSailingCompletedEventArgs> GetCurrentSailingCompleted;
        
        /// <remarks/>
        public event System.EventHandler<IsEnvCamEnabledCompletedEventArgs> IsEnvCamEnabledCompleted;

        /// <remarks/>
        public event System.EventHandler<GetEnvSettingsCompletedEventArgs> GetEnvSettingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetEnvSettingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BeginSyncDataCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncNextCompletedEventArgs> SyncNextCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BeginSyncScanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncNextScanCompletedEventArgs> SyncNextScanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetScanCompletedEventArgs> GetScanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetScansCompletedEventArgs> GetScansCompleted;

        /// <remarks/>
        public event System.EventHandler<GetCoaxialCamCompletedEventArgs> GetCoaxialCamCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReleaseCoaxialCamCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCoaxialCamZoomRateCompletedEventArgs> GetCoaxialCamZoomRateCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCoaxialCamZoomRateCompleted;

        /// <remarks/>
        public event System.EventHandler<ComputeCompletedEventArgs> ComputeCompleted;

        /// <remarks/>
        public event System.EventHandler<GetNextComputeDataCompletedEventArgs> GetNextComputeDataCompleted;

        /// <remarks/>
        public event System.EventHandler<GetServiceVersionCompletedEventArgs> GetServiceVersionCompleted;

        /// <remarks/>
        public void ConnectLUC() {
            base.Channel.ConnectLUC();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConnectLUC(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConnectLUC(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndConnectLUC(System.IAsyncResult result) {
            base.Channel.EndConnectLUC(result);
        }
        
        private System.IAsyncResult OnBeginConnectLUC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginConnectLUC(callback, asyncState);
        }
        
        private object[] OnEndConnectLUC(System.IAsyncResult result) {
            this.EndConnectLUC(result);
            return null;
        }
        
        private void OnConnectLUCCompleted(object state) {
            if ((this.ConnectLUCCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.ConnectLUCCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ConnectLUCAsync() {
            this.ConnectLUCAsync(null);
        }
        
        /// <remarks/>
        public void ConnectLUCAsync(object userState) {
            if ((this.onBeginConnectLUCDelegate == null)) {
                this.onBeginConnectLUCDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginConnectLUC);
            }
            if ((this.onEndConnectLUCDelegate == null)) {
                this.onEndConnectLUCDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndConnectLUC);
            }
            if ((this.onConnectLUCCompletedDelegate == null)) {
                this.onConnectLUCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConnectLUCCompleted);
            }
            base.InvokeAsync(this.onBeginConnectLUCDelegate, null, this.onEndConnectLUCDelegate, this.onConnectLUCCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public ControlUnit GetCompleteInformation() {
            return base.Channel.GetCompleteInformation();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompleteInformation(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompleteInformation(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ControlUnit EndGetCompleteInformation(System.IAsyncResult result) {
            return base.Channel.EndGetCompleteInformation(result);
        }
        
        private System.IAsyncResult OnBeginGetCompleteInformation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetCompleteInformation(callback, asyncState);
        }
        
        private object[] OnEndGetCompleteInformation(System.IAsyncResult result) {
            ControlUnit retVal = this.EndGetCompleteInformation(result);
            return new object[] {retVal};
        }
        
        private void OnGetCompleteInformationCompleted(object state) {
            if ((this.GetCompleteInformationCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompleteInformationCompleted(this, new GetCompleteInformationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCompleteInformationAsync() {
            this.GetCompleteInformationAsync(null);
        }
        
        /// <remarks/>
        public void GetCompleteInformationAsync(object userState) {
            if ((this.onBeginGetCompleteInformationDelegate == null)) {
                this.onBeginGetCompleteInformationDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetCompleteInformation);
            }
            if ((this.onEndGetCompleteInformationDelegate == null)) {
                this.onEndGetCompleteInformationDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetCompleteInformation);
            }
            if ((this.onGetCompleteInformationCompletedDelegate == null)) {
                this.onGetCompleteInformationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompleteInformationCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompleteInformationDelegate, null, this.onEndGetCompleteInformationDelegate, this.onGetCompleteInformationCompletedDelegate, userState);
        }

        /// <remarks/>
        public void EnableNotifications() {
            base.Channel.EnableNotifications();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableNotifications(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableNotifications(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnableNotifications(System.IAsyncResult result) {
            base.Channel.EndEnableNotifications(result);
        }
        
        private System.IAsyncResult OnBeginEnableNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginEnableNotifications(callback, asyncState);
        }
        
        private object[] OnEndEnableNotifications(System.IAsyncResult result) {
            this.EndEnableNotifications(result);
            return null;
        }
        
        private void OnEnableNotificationsCompleted(object state) {
            if ((this.EnableNotificationsCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.EnableNotificationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void EnableNotificationsAsync() {
            this.EnableNotificationsAsync(null);
        }
        
        /// <remarks/>
        public void EnableNotificationsAsync(object userState) {
            if ((this.onBeginEnableNotificationsDelegate == null)) {
                this.onBeginEnableNotificationsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginEnableNotifications);
            }
            if ((this.onEndEnableNotificationsDelegate == null)) {
                this.onEndEnableNotificationsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndEnableNotifications);
            }
            if ((this.onEnableNotificationsCompletedDelegate == null)) {
                this.onEnableNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnableNotificationsCompleted);
            }
            base.InvokeAsync(this.onBeginEnableNotificationsDelegate, null, this.onEndEnableNotificationsDelegate, this.onEnableNotificationsCompletedDelegate, userState);
        }

        /// <remarks/>
        public void DisableNotifications() {
            base.Channel.DisableNotifications();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDisableNotifications(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableNotifications(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDisableNotifications(System.IAsyncResult result) {
            base.Channel.EndDisableNotifications(result);
        }
        
        private System.IAsyncResult OnBeginDisableNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginDisableNotifications(callback, asyncState);
        }
        
        private object[] OnEndDisableNotifications(System.IAsyncResult result) {
            this.EndDisableNotifications(result);
            return null;
        }
        
        private void OnDisableNotificationsCompleted(object state) {
            if ((this.DisableNotificationsCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.DisableNotificationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DisableNotificationsAsync() {
            this.DisableNotificationsAsync(null);
        }
        
        /// <remarks/>
        public void DisableNotificationsAsync(object userState) {
            if ((this.onBeginDisableNotificationsDelegate == null)) {
                this.onBeginDisableNotificationsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginDisableNotifications);
            }
            if ((this.onEndDisableNotificationsDelegate == null)) {
                this.onEndDisableNotificationsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndDisableNotifications);
            }
            if ((this.onDisableNotificationsCompletedDelegate == null)) {
                this.onDisableNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDisableNotificationsCompleted);
            }
            base.InvokeAsync(this.onBeginDisableNotificationsDelegate, null, this.onEndDisableNotificationsDelegate, this.onDisableNotificationsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.XError PantiltGoLeft() {
            return base.Channel.PantiltGoLeft();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPantiltGoLeft(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPantiltGoLeft(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndPantiltGoLeft(System.IAsyncResult result) {
            return base.Channel.EndPantiltGoLeft(result);
        }
        
        private System.IAsyncResult OnBeginPantiltGoLeft(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginPantiltGoLeft(callback, asyncState);
        }
        
        private object[] OnEndPantiltGoLeft(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndPantiltGoLeft(result);
            return new object[] {retVal};
        }
        
        private void OnPantiltGoLeftCompleted(object state) {
            if ((this.PantiltGoLeftCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.PantiltGoLeftCompleted(this, new PantiltGoLeftCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PantiltGoLeftAsync() {
            this.PantiltGoLeftAsync(null);
        }
        
        /// <remarks/>
        public void PantiltGoLeftAsync(object userState) {
            if ((this.onBeginPantiltGoLeftDelegate == null)) {
                this.onBeginPantiltGoLeftDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginPantiltGoLeft);
            }
            if ((this.onEndPantiltGoLeftDelegate == null)) {
                this.onEndPantiltGoLeftDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndPantiltGoLeft);
            }
            if ((this.onPantiltGoLeftCompletedDelegate == null)) {
                this.onPantiltGoLeftCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPantiltGoLeftCompleted);
            }
            base.InvokeAsync(this.onBeginPantiltGoLeftDelegate, null, this.onEndPantiltGoLeftDelegate, this.onPantiltGoLeftCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.XError PantiltGoRight() {
            return base.Channel.PantiltGoRight();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPantiltGoRight(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPantiltGoRight(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndPantiltGoRight(System.IAsyncResult result) {
            return base.Channel.EndPantiltGoRight(result);
        }
        
        private System.IAsyncResult OnBeginPantiltGoRight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginPantiltGoRight(callback, asyncState);
        }
        
        private object[] OnEndPantiltGoRight(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndPantiltGoRight(result);
            return new object[] {retVal};
        }
        
        private void OnPantiltGoRightCompleted(object state) {
            if ((this.PantiltGoRightCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.PantiltGoRightCompleted(this, new PantiltGoRightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PantiltGoRightAsync() {
            this.PantiltGoRightAsync(null);
        }
        
        /// <remarks/>
        public void PantiltGoRightAsync(object userState) {
            if ((this.onBeginPantiltGoRightDelegate == null)) {
                this.onBeginPantiltGoRightDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginPantiltGoRight);
            }
            if ((this.onEndPantiltGoRightDelegate == null)) {
                this.onEndPantiltGoRightDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndPantiltGoRight);
            }
            if ((this.onPantiltGoRightCompletedDelegate == null)) {
                this.onPantiltGoRightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPantiltGoRightCompleted);
            }
            base.InvokeAsync(this.onBeginPantiltGoRightDelegate, null, this.onEndPantiltGoRightDelegate, this.onPantiltGoRightCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.XError PantiltGoUp() {
            return base.Channel.PantiltGoUp();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPantiltGoUp(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPantiltGoUp(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndPantiltGoUp(System.IAsyncResult result) {
            return base.Channel.EndPantiltGoUp(result);
        }
        
        private System.IAsyncResult OnBeginPantiltGoUp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginPantiltGoUp(callback, asyncState);
        }
        
        private object[] OnEndPantiltGoUp(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndPantiltGoUp(result);
            return new object[] {retVal};
        }
        
        private void OnPantiltGoUpCompleted(object state) {
            if ((this.PantiltGoUpCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.PantiltGoUpCompleted(this, new PantiltGoUpCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PantiltGoUpAsync() {
            this.PantiltGoUpAsync(null);
        }
        
        /// <remarks/>
        public void PantiltGoUpAsync(object userState) {
            if ((this.onBeginPantiltGoUpDelegate == null)) {
                this.onBeginPantiltGoUpDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginPantiltGoUp);
            }
            if ((this.onEndPantiltGoUpDelegate == null)) {
                this.onEndPantiltGoUpDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndPantiltGoUp);
            }
            if ((this.onPantiltGoUpCompletedDelegate == null)) {
                this.onPantiltGoUpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPantiltGoUpCompleted);
            }
            base.InvokeAsync(this.onBeginPantiltGoUpDelegate, null, this.onEndPantiltGoUpDelegate, this.onPantiltGoUpCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.XError PantiltGoDown() {
            return base.Channel.PantiltGoDown();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPantiltGoDown(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPantiltGoDown(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndPantiltGoDown(System.IAsyncResult result) {
            return base.Channel.EndPantiltGoDown(result);
        }
        
        private System.IAsyncResult OnBeginPantiltGoDown(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginPantiltGoDown(callback, asyncState);
        }
        
        private object[] OnEndPantiltGoDown(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndPantiltGoDown(result);
            return new object[] {retVal};
        }
        
        private void OnPantiltGoDownCompleted(object state) {
            if ((this.PantiltGoDownCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.PantiltGoDownCompleted(this, new PantiltGoDownCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PantiltGoDownAsync() {
            this.PantiltGoDownAsync(null);
        }
        
        /// <remarks/>
        public void PantiltGoDownAsync(object userState) {
            if ((this.onBeginPantiltGoDownDelegate == null)) {
                this.onBeginPantiltGoDownDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginPantiltGoDown);
            }
            if ((this.onEndPantiltGoDownDelegate == null)) {
                this.onEndPantiltGoDownDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndPantiltGoDown);
            }
            if ((this.onPantiltGoDownCompletedDelegate == null)) {
                this.onPantiltGoDownCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPantiltGoDownCompleted);
            }
            base.InvokeAsync(this.onBeginPantiltGoDownDelegate, null, this.onEndPantiltGoDownDelegate, this.onPantiltGoDownCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.XError StopPantilt() {
            return base.Channel.StopPantilt();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopPantilt(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopPantilt(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndStopPantilt(System.IAsyncResult result) {
            return base.Channel.EndStopPantilt(result);
        }
        
        private System.IAsyncResult OnBeginStopPantilt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStopPantilt(callback, asyncState);
        }
        
        private object[] OnEndStopPantilt(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndStopPantilt(result);
            return new object[] {retVal};
        }
        
        private void OnStopPantiltCompleted(object state) {
            if ((this.StopPantiltCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.StopPantiltCompleted(this, new StopPantiltCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void StopPantiltAsync() {
            this.StopPantiltAsync(null);
        }
        
        /// <remarks/>
        public void StopPantiltAsync(object userState) {
            if ((this.onBeginStopPantiltDelegate == null)) {
                this.onBeginStopPantiltDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginStopPantilt);
            }
            if ((this.onEndStopPantiltDelegate == null)) {
                this.onEndStopPantiltDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndStopPantilt);
            }
            if ((this.onStopPantiltCompletedDelegate == null)) {
                this.onStopPantiltCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopPantiltCompleted);
            }
            base.InvokeAsync(this.onBeginStopPantiltDelegate, null, this.onEndStopPantiltDelegate, this.onStopPantiltCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.XError BeginPantiltSelfCheck() {
            return base.Channel.BeginPantiltSelfCheck();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBeginPantiltSelfCheck(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginPantiltSelfCheck(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndBeginPantiltSelfCheck(System.IAsyncResult result) {
            return base.Channel.EndBeginPantiltSelfCheck(result);
        }
        
        private System.IAsyncResult OnBeginBeginPantiltSelfCheck(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginBeginPantiltSelfCheck(callback, asyncState);
        }
        
        private object[] OnEndBeginPantiltSelfCheck(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndBeginPantiltSelfCheck(result);
            return new object[] {retVal};
        }
        
        private void OnBeginPantiltSelfCheckCompleted(object state) {
            if ((this.BeginPantiltSelfCheckCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.BeginPantiltSelfCheckCompleted(this, new BeginPantiltSelfCheckCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void BeginPantiltSelfCheckAsync() {
            this.BeginPantiltSelfCheckAsync(null);
        }
        
        /// <remarks/>
        public void BeginPantiltSelfCheckAsync(object userState) {
            if ((this.onBeginBeginPantiltSelfCheckDelegate == null)) {
                this.onBeginBeginPantiltSelfCheckDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginBeginPantiltSelfCheck);
            }
            if ((this.onEndBeginPantiltSelfCheckDelegate == null)) {
                this.onEndBeginPantiltSelfCheckDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndBeginPantiltSelfCheck);
            }
            if ((this.onBeginPantiltSelfCheckCompletedDelegate == null)) {
                this.onBeginPantiltSelfCheckCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginPantiltSelfCheckCompleted);
            }
            base.InvokeAsync(this.onBeginBeginPantiltSelfCheckDelegate, null, this.onEndBeginPantiltSelfCheckDelegate, this.onBeginPantiltSelfCheckCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void RotateTo(float heading, float pitch) {
            base.Channel.RotateTo(heading, pitch);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRotateTo(float heading, float pitch, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRotateTo(heading, pitch, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRotateTo(System.IAsyncResult result) {
            base.Channel.EndRotateTo(result);
        }
        
        private System.IAsyncResult OnBeginRotateTo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            float heading = ((float)(inValues[0]));
            float pitch = ((float)(inValues[1]));
            return this.BeginRotateTo(heading, pitch, callback, asyncState);
        }
        
        private object[] OnEndRotateTo(System.IAsyncResult result) {
            this.EndRotateTo(result);
            return null;
        }
        
        private void OnRotateToCompleted(object state) {
            if ((this.RotateToCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.RotateToCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RotateToAsync(float heading, float pitch) {
            this.RotateToAsync(heading, pitch, null);
        }
        
        /// <remarks/>
        public void RotateToAsync(float heading, float pitch, object userState) {
            if ((this.onBeginRotateToDelegate == null)) {
                this.onBeginRotateToDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginRotateTo);
            }
            if ((this.onEndRotateToDelegate == null)) {
                this.onEndRotateToDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndRotateTo);
            }
            if ((this.onRotateToCompletedDelegate == null)) {
                this.onRotateToCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRotateToCompleted);
            }
            base.InvokeAsync(this.onBeginRotateToDelegate, new object[] {
                        heading,
                        pitch}, this.onEndRotateToDelegate, this.onRotateToCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetHeading(float heading) {
            base.Channel.SetHeading(heading);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetHeading(float heading, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetHeading(heading, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetHeading(System.IAsyncResult result) {
            base.Channel.EndSetHeading(result);
        }
        
        private System.IAsyncResult OnBeginSetHeading(object[] inValues, System.AsyncCallback callback, object asyncState) {
            float heading = ((float)(inValues[0]));
            return this.BeginSetHeading(heading, callback, asyncState);
        }
        
        private object[] OnEndSetHeading(System.IAsyncResult result) {
            this.EndSetHeading(result);
            return null;
        }
        
        private void OnSetHeadingCompleted(object state) {
            if ((this.SetHeadingCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetHeadingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetHeadingAsync(float heading) {
            this.SetHeadingAsync(heading, null);
        }
        
        /// <remarks/>
        public void SetHeadingAsync(float heading, object userState) {
            if ((this.onBeginSetHeadingDelegate == null)) {
                this.onBeginSetHeadingDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSetHeading);
            }
            if ((this.onEndSetHeadingDelegate == null)) {
                this.onEndSetHeadingDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSetHeading);
            }
            if ((this.onSetHeadingCompletedDelegate == null)) {
                this.onSetHeadingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetHeadingCompleted);
            }
            base.InvokeAsync(this.onBeginSetHeadingDelegate, new object[] {
                        heading}, this.onEndSetHeadingDelegate, this.onSetHeadingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetPitch(float pitch) {
            base.Channel.SetPitch(pitch);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPitch(float pitch, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPitch(pitch, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPitch(System.IAsyncResult result) {
            base.Channel.EndSetPitch(result);
        }
        
        private System.IAsyncResult OnBeginSetPitch(object[] inValues, System.AsyncCallback callback, object asyncState) {
            float pitch = ((float)(inValues[0]));
            return this.BeginSetPitch(pitch, callback, asyncState);
        }
        
        private object[] OnEndSetPitch(System.IAsyncResult result) {
            this.EndSetPitch(result);
            return null;
        }
        
        private void OnSetPitchCompleted(object state) {
            if ((this.SetPitchCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPitchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetPitchAsync(float pitch) {
            this.SetPitchAsync(pitch, null);
        }
        
        /// <remarks/>
        public void SetPitchAsync(float pitch, object userState) {
            if ((this.onBeginSetPitchDelegate == null)) {
                this.onBeginSetPitchDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSetPitch);
            }
            if ((this.onEndSetPitchDelegate == null)) {
                this.onEndSetPitchDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSetPitch);
            }
            if ((this.onSetPitchCompletedDelegate == null)) {
                this.onSetPitchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPitchCompleted);
            }
            base.InvokeAsync(this.onBeginSetPitchDelegate, new object[] {
                        pitch}, this.onEndSetPitchDelegate, this.onSetPitchCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.XError StartAcquire(DaldaRen.Tools.OperationParameters param) {
            return base.Channel.StartAcquire(param);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartAcquire(DaldaRen.Tools.OperationParameters param, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartAcquire(param, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndStartAcquire(System.IAsyncResult result) {
            return base.Channel.EndStartAcquire(result);
        }
        
        private System.IAsyncResult OnBeginStartAcquire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DaldaRen.Tools.OperationParameters param = ((DaldaRen.Tools.OperationParameters)(inValues[0]));
            return this.BeginStartAcquire(param, callback, asyncState);
        }
        
        private object[] OnEndStartAcquire(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndStartAcquire(result);
            return new object[] {retVal};
        }
        
        private void OnStartAcquireCompleted(object state) {
            if ((this.StartAcquireCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.StartAcquireCompleted(this, new StartAcquireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void StartAcquireAsync(DaldaRen.Tools.OperationParameters param) {
            this.StartAcquireAsync(param, null);
        }
        
        /// <remarks/>
        public void StartAcquireAsync(DaldaRen.Tools.OperationParameters param, object userState) {
            if ((this.onBeginStartAcquireDelegate == null)) {
                this.onBeginStartAcquireDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginStartAcquire);
            }
            if ((this.onEndStartAcquireDelegate == null)) {
                this.onEndStartAcquireDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndStartAcquire);
            }
            if ((this.onStartAcquireCompletedDelegate == null)) {
                this.onStartAcquireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartAcquireCompleted);
            }
            base.InvokeAsync(this.onBeginStartAcquireDelegate, new object[] {
                        param}, this.onEndStartAcquireDelegate, this.onStartAcquireCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void StopAcquire() {
            base.Channel.StopAcquire();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopAcquire(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopAcquire(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopAcquire(System.IAsyncResult result) {
            base.Channel.EndStopAcquire(result);
        }
        
        private System.IAsyncResult OnBeginStopAcquire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStopAcquire(callback, asyncState);
        }
        
        private object[] OnEndStopAcquire(System.IAsyncResult result) {
            this.EndStopAcquire(result);
            return null;
        }
        
        private void OnStopAcquireCompleted(object state) {
            if ((this.StopAcquireCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.StopAcquireCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void StopAcquireAsync() {
            this.StopAcquireAsync(null);
        }
        
        /// <remarks/>
        public void StopAcquireAsync(object userState) {
            if ((this.onBeginStopAcquireDelegate == null)) {
                this.onBeginStopAcquireDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginStopAcquire);
            }
            if ((this.onEndStopAcquireDelegate == null)) {
                this.onEndStopAcquireDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndStopAcquire);
            }
            if ((this.onStopAcquireCompletedDelegate == null)) {
                this.onStopAcquireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopAcquireCompleted);
            }
            base.InvokeAsync(this.onBeginStopAcquireDelegate, null, this.onEndStopAcquireDelegate, this.onStopAcquireCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetFakeHeadingOnInit(float fakeHeading) {
            base.Channel.SetFakeHeadingOnInit(fakeHeading);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFakeHeadingOnInit(float fakeHeading, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFakeHeadingOnInit(fakeHeading, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetFakeHeadingOnInit(System.IAsyncResult result) {
            base.Channel.EndSetFakeHeadingOnInit(result);
        }
        
        private System.IAsyncResult OnBeginSetFakeHeadingOnInit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            float fakeHeading = ((float)(inValues[0]));
            return this.BeginSetFakeHeadingOnInit(fakeHeading, callback, asyncState);
        }
        
        private object[] OnEndSetFakeHeadingOnInit(System.IAsyncResult result) {
            this.EndSetFakeHeadingOnInit(result);
            return null;
        }
        
        private void OnSetFakeHeadingOnInitCompleted(object state) {
            if ((this.SetFakeHeadingOnInitCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFakeHeadingOnInitCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetFakeHeadingOnInitAsync(float fakeHeading) {
            this.SetFakeHeadingOnInitAsync(fakeHeading, null);
        }
        
        /// <remarks/>
        public void SetFakeHeadingOnInitAsync(float fakeHeading, object userState) {
            if ((this.onBeginSetFakeHeadingOnInitDelegate == null)) {
                this.onBeginSetFakeHeadingOnInitDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSetFakeHeadingOnInit);
            }
            if ((this.onEndSetFakeHeadingOnInitDelegate == null)) {
                this.onEndSetFakeHeadingOnInitDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSetFakeHeadingOnInit);
            }
            if ((this.onSetFakeHeadingOnInitCompletedDelegate == null)) {
                this.onSetFakeHeadingOnInitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFakeHeadingOnInitCompleted);
            }
            base.InvokeAsync(this.onBeginSetFakeHeadingOnInitDelegate, new object[] {
                        fakeHeading}, this.onEndSetFakeHeadingOnInitDelegate, this.onSetFakeHeadingOnInitCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public float GetFakeHeadingOnInit() {
            return base.Channel.GetFakeHeadingOnInit();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFakeHeadingOnInit(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFakeHeadingOnInit(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public float EndGetFakeHeadingOnInit(System.IAsyncResult result) {
            return base.Channel.EndGetFakeHeadingOnInit(result);
        }
        
        private System.IAsyncResult OnBeginGetFakeHeadingOnInit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetFakeHeadingOnInit(callback, asyncState);
        }
        
        private object[] OnEndGetFakeHeadingOnInit(System.IAsyncResult result) {
            float retVal = this.EndGetFakeHeadingOnInit(result);
            return new object[] {retVal};
        }
        
        private void OnGetFakeHeadingOnInitCompleted(object state) {
            if ((this.GetFakeHeadingOnInitCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFakeHeadingOnInitCompleted(this, new GetFakeHeadingOnInitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetFakeHeadingOnInitAsync() {
            this.GetFakeHeadingOnInitAsync(null);
        }
        
        /// <remarks/>
        public void GetFakeHeadingOnInitAsync(object userState) {
            if ((this.onBeginGetFakeHeadingOnInitDelegate == null)) {
                this.onBeginGetFakeHeadingOnInitDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetFakeHeadingOnInit);
            }
            if ((this.onEndGetFakeHeadingOnInitDelegate == null)) {
                this.onEndGetFakeHeadingOnInitDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetFakeHeadingOnInit);
            }
            if ((this.onGetFakeHeadingOnInitCompletedDelegate == null)) {
                this.onGetFakeHeadingOnInitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFakeHeadingOnInitCompleted);
            }
            base.InvokeAsync(this.onBeginGetFakeHeadingOnInitDelegate, null, this.onEndGetFakeHeadingOnInitDelegate, this.onGetFakeHeadingOnInitCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.LUCItemStatu GetAcquisitionState() {
            return base.Channel.GetAcquisitionState();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAcquisitionState(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAcquisitionState(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.LUCItemStatu EndGetAcquisitionState(System.IAsyncResult result) {
            return base.Channel.EndGetAcquisitionState(result);
        }
        
        private System.IAsyncResult OnBeginGetAcquisitionState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAcquisitionState(callback, asyncState);
        }
        
        private object[] OnEndGetAcquisitionState(System.IAsyncResult result) {
            DaldaRen.Tools.LUCItemStatu retVal = this.EndGetAcquisitionState(result);
            return new object[] {retVal};
        }
        
        private void OnGetAcquisitionStateCompleted(object state) {
            if ((this.GetAcquisitionStateCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAcquisitionStateCompleted(this, new GetAcquisitionStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAcquisitionStateAsync() {
            this.GetAcquisitionStateAsync(null);
        }
        
        /// <remarks/>
        public void GetAcquisitionStateAsync(object userState) {
            if ((this.onBeginGetAcquisitionStateDelegate == null)) {
                this.onBeginGetAcquisitionStateDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetAcquisitionState);
            }
            if ((this.onEndGetAcquisitionStateDelegate == null)) {
                this.onEndGetAcquisitionStateDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetAcquisitionState);
            }
            if ((this.onGetAcquisitionStateCompletedDelegate == null)) {
                this.onGetAcquisitionStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAcquisitionStateCompleted);
            }
            base.InvokeAsync(this.onBeginGetAcquisitionStateDelegate, null, this.onEndGetAcquisitionStateDelegate, this.onGetAcquisitionStateCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public int GetRelayStates() {
            return base.Channel.GetRelayStates();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRelayStates(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRelayStates(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetRelayStates(System.IAsyncResult result) {
            return base.Channel.EndGetRelayStates(result);
        }
        
        private System.IAsyncResult OnBeginGetRelayStates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRelayStates(callback, asyncState);
        }
        
        private object[] OnEndGetRelayStates(System.IAsyncResult result) {
            int retVal = this.EndGetRelayStates(result);
            return new object[] {retVal};
        }
        
        private void OnGetRelayStatesCompleted(object state) {
            if ((this.GetRelayStatesCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRelayStatesCompleted(this, new GetRelayStatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRelayStatesAsync() {
            this.GetRelayStatesAsync(null);
        }
        
        /// <remarks/>
        public void GetRelayStatesAsync(object userState) {
            if ((this.onBeginGetRelayStatesDelegate == null)) {
                this.onBeginGetRelayStatesDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetRelayStates);
            }
            if ((this.onEndGetRelayStatesDelegate == null)) {
                this.onEndGetRelayStatesDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetRelayStates);
            }
            if ((this.onGetRelayStatesCompletedDelegate == null)) {
                this.onGetRelayStatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRelayStatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRelayStatesDelegate, null, this.onEndGetRelayStatesDelegate, this.onGetRelayStatesCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public ItemsStatuPackage GetItemsStatu() {
            return base.Channel.GetItemsStatu();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemsStatu(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItemsStatu(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ItemsStatuPackage EndGetItemsStatu(System.IAsyncResult result) {
            return base.Channel.EndGetItemsStatu(result);
        }
        
        private System.IAsyncResult OnBeginGetItemsStatu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetItemsStatu(callback, asyncState);
        }
        
        private object[] OnEndGetItemsStatu(System.IAsyncResult result) {
            ItemsStatuPackage retVal = this.EndGetItemsStatu(result);
            return new object[] {retVal};
        }
        
        private void OnGetItemsStatuCompleted(object state) {
            if ((this.GetItemsStatuCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItemsStatuCompleted(this, new GetItemsStatuCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetItemsStatuAsync() {
            this.GetItemsStatuAsync(null);
        }
        
        /// <remarks/>
        public void GetItemsStatuAsync(object userState) {
            if ((this.onBeginGetItemsStatuDelegate == null)) {
                this.onBeginGetItemsStatuDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetItemsStatu);
            }
            if ((this.onEndGetItemsStatuDelegate == null)) {
                this.onEndGetItemsStatuDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetItemsStatu);
            }
            if ((this.onGetItemsStatuCompletedDelegate == null)) {
                this.onGetItemsStatuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemsStatuCompleted);
            }
            base.InvokeAsync(this.onBeginGetItemsStatuDelegate, null, this.onEndGetItemsStatuDelegate, this.onGetItemsStatuCompletedDelegate, userState);
        }

        /// <remarks/>
        public RuntimeParamsPackage GetRuntimeParams() {
            return base.Channel.GetRuntimeParams();
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRuntimeParams(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRuntimeParams(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RuntimeParamsPackage EndGetRuntimeParams(System.IAsyncResult result) {
            return base.Channel.EndGetRuntimeParams(result);
        }
        
        private System.IAsyncResult OnBeginGetRuntimeParams(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRuntimeParams(callback, asyncState);
        }
        
        private object[] OnEndGetRuntimeParams(System.IAsyncResult result) {
            RuntimeParamsPackage retVal = this.EndGetRuntimeParams(result);
            return new object[] {retVal};
        }
        
        private void OnGetRuntimeParamsCompleted(object state) {
            if ((this.GetRuntimeParamsCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRuntimeParamsCompleted(this, new GetRuntimeParamsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRuntimeParamsAsync() {
            this.GetRuntimeParamsAsync(null);
        }
        
        /// <remarks/>
        public void GetRuntimeParamsAsync(object userState) {
            if ((this.onBeginGetRuntimeParamsDelegate == null)) {
                this.onBeginGetRuntimeParamsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetRuntimeParams);
            }
            if ((this.onEndGetRuntimeParamsDelegate == null)) {
                this.onEndGetRuntimeParamsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetRuntimeParams);
            }
            if ((this.onGetRuntimeParamsCompletedDelegate == null)) {
                this.onGetRuntimeParamsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRuntimeParamsCompleted);
            }
            base.InvokeAsync(this.onBeginGetRuntimeParamsDelegate, null, this.onEndGetRuntimeParamsDelegate, this.onGetRuntimeParamsCompletedDelegate, userState);
        }

        /// <remarks/>
        public DaldaRen.Tools.OperationParameters GetOperationParameters() {
            return base.Channel.GetOperationParameters();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOperationParameters(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOperationParameters(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.OperationParameters EndGetOperationParameters(System.IAsyncResult result) {
            return base.Channel.EndGetOperationParameters(result);
        }
        
        private System.IAsyncResult OnBeginGetOperationParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetOperationParameters(callback, asyncState);
        }
        
        private object[] OnEndGetOperationParameters(System.IAsyncResult result) {
            DaldaRen.Tools.OperationParameters retVal = this.EndGetOperationParameters(result);
            return new object[] {retVal};
        }
        
        private void OnGetOperationParametersCompleted(object state) {
            if ((this.GetOperationParametersCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOperationParametersCompleted(this, new GetOperationParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOperationParametersAsync() {
            this.GetOperationParametersAsync(null);
        }
        
        /// <remarks/>
        public void GetOperationParametersAsync(object userState) {
            if ((this.onBeginGetOperationParametersDelegate == null)) {
                this.onBeginGetOperationParametersDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetOperationParameters);
            }
            if ((this.onEndGetOperationParametersDelegate == null)) {
                this.onEndGetOperationParametersDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetOperationParameters);
            }
            if ((this.onGetOperationParametersCompletedDelegate == null)) {
                this.onGetOperationParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOperationParametersCompleted);
            }
            base.InvokeAsync(this.onBeginGetOperationParametersDelegate, null, this.onEndGetOperationParametersDelegate, this.onGetOperationParametersCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.LidarMode GetMode() {
            return base.Channel.GetMode();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMode(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMode(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.LidarMode EndGetMode(System.IAsyncResult result) {
            return base.Channel.EndGetMode(result);
        }
        
        private System.IAsyncResult OnBeginGetMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetMode(callback, asyncState);
        }
        
        private object[] OnEndGetMode(System.IAsyncResult result) {
            DaldaRen.Tools.LidarMode retVal = this.EndGetMode(result);
            return new object[] {retVal};
        }
        
        private void OnGetModeCompleted(object state) {
            if ((this.GetModeCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModeCompleted(this, new GetModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetModeAsync() {
            this.GetModeAsync(null);
        }
        
        /// <remarks/>
        public void GetModeAsync(object userState) {
            if ((this.onBeginGetModeDelegate == null)) {
                this.onBeginGetModeDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetMode);
            }
            if ((this.onEndGetModeDelegate == null)) {
                this.onEndGetModeDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetMode);
            }
            if ((this.onGetModeCompletedDelegate == null)) {
                this.onGetModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModeCompleted);
            }
            base.InvokeAsync(this.onBeginGetModeDelegate, null, this.onEndGetModeDelegate, this.onGetModeCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.LidarMode SetMode(DaldaRen.Tools.LidarMode mode) {
            return base.Channel.SetMode(mode);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMode(DaldaRen.Tools.LidarMode mode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMode(mode, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.LidarMode EndSetMode(System.IAsyncResult result) {
            return base.Channel.EndSetMode(result);
        }
        
        private System.IAsyncResult OnBeginSetMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DaldaRen.Tools.LidarMode mode = ((DaldaRen.Tools.LidarMode)(inValues[0]));
            return this.BeginSetMode(mode, callback, asyncState);
        }
        
        private object[] OnEndSetMode(System.IAsyncResult result) {
            DaldaRen.Tools.LidarMode retVal = this.EndSetMode(result);
            return new object[] {retVal};
        }
        
        private void OnSetModeCompleted(object state) {
            if ((this.SetModeCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetModeCompleted(this, new SetModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetModeAsync(DaldaRen.Tools.LidarMode mode) {
            this.SetModeAsync(mode, null);
        }
        
        /// <remarks/>
        public void SetModeAsync(DaldaRen.Tools.LidarMode mode, object userState) {
            if ((this.onBeginSetModeDelegate == null)) {
                this.onBeginSetModeDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSetMode);
            }
            if ((this.onEndSetModeDelegate == null)) {
                this.onEndSetModeDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSetMode);
            }
            if ((this.onSetModeCompletedDelegate == null)) {
                this.onSetModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetModeCompleted);
            }
            base.InvokeAsync(this.onBeginSetModeDelegate, new object[] {
                        mode}, this.onEndSetModeDelegate, this.onSetModeCompletedDelegate, userState);
        }

        /// <remarks/>
        public void BeginQueryLidarData(System.DateTime dtFrom, System.DateTime dtTo) {
            base.Channel.BeginQueryLidarData(dtFrom, dtTo);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBeginQueryLidarData(System.DateTime dtFrom, System.DateTime dtTo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginQueryLidarData(dtFrom, dtTo, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndBeginQueryLidarData(System.IAsyncResult result) {
            base.Channel.EndBeginQueryLidarData(result);
        }
        
        private System.IAsyncResult OnBeginBeginQueryLidarData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime dtFrom = ((System.DateTime)(inValues[0]));
            System.DateTime dtTo = ((System.DateTime)(inValues[1]));
            return this.BeginBeginQueryLidarData(dtFrom, dtTo, callback, asyncState);
        }
        
        private object[] OnEndBeginQueryLidarData(System.IAsyncResult result) {
            this.EndBeginQueryLidarData(result);
            return null;
        }
        
        private void OnBeginQueryLidarDataCompleted(object state) {
            if ((this.BeginQueryLidarDataCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.BeginQueryLidarDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void BeginQueryLidarDataAsync(System.DateTime dtFrom, System.DateTime dtTo) {
            this.BeginQueryLidarDataAsync(dtFrom, dtTo, null);
        }
        
        /// <remarks/>
        public void BeginQueryLidarDataAsync(System.DateTime dtFrom, System.DateTime dtTo, object userState) {
            if ((this.onBeginBeginQueryLidarDataDelegate == null)) {
                this.onBeginBeginQueryLidarDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginBeginQueryLidarData);
            }
            if ((this.onEndBeginQueryLidarDataDelegate == null)) {
                this.onEndBeginQueryLidarDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndBeginQueryLidarData);
            }
            if ((this.onBeginQueryLidarDataCompletedDelegate == null)) {
                this.onBeginQueryLidarDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginQueryLidarDataCompleted);
            }
            base.InvokeAsync(this.onBeginBeginQueryLidarDataDelegate, new object[] {
                        dtFrom,
                        dtTo}, this.onEndBeginQueryLidarDataDelegate, this.onBeginQueryLidarDataCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.LidarRawData ReadNext() {
            return base.Channel.ReadNext();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReadNext(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadNext(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.LidarRawData EndReadNext(System.IAsyncResult result) {
            return base.Channel.EndReadNext(result);
        }
        
        private System.IAsyncResult OnBeginReadNext(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginReadNext(callback, asyncState);
        }
        
        private object[] OnEndReadNext(System.IAsyncResult result) {
            DaldaRen.Tools.LidarRawData retVal = this.EndReadNext(result);
            return new object[] {retVal};
        }
        
        private void OnReadNextCompleted(object state) {
            if ((this.ReadNextCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadNextCompleted(this, new ReadNextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReadNextAsync() {
            this.ReadNextAsync(null);
        }
        
        /// <remarks/>
        public void ReadNextAsync(object userState) {
            if ((this.onBeginReadNextDelegate == null)) {
                this.onBeginReadNextDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginReadNext);
            }
            if ((this.onEndReadNextDelegate == null)) {
                this.onEndReadNextDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndReadNext);
            }
            if ((this.onReadNextCompletedDelegate == null)) {
                this.onReadNextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadNextCompleted);
            }
            base.InvokeAsync(this.onBeginReadNextDelegate, null, this.onEndReadNextDelegate, this.onReadNextCompletedDelegate, userState);
        }

        /// <remarks/>
        public RuntimeRawDataPackage ReadNextRuntimeRawData() {
            return base.Channel.ReadNextRuntimeRawData();
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReadNextRuntimeRawData(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadNextRuntimeRawData(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RuntimeRawDataPackage EndReadNextRuntimeRawData(System.IAsyncResult result) {
            return base.Channel.EndReadNextRuntimeRawData(result);
        }
        
        private System.IAsyncResult OnBeginReadNextRuntimeRawData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginReadNextRuntimeRawData(callback, asyncState);
        }
        
        private object[] OnEndReadNextRuntimeRawData(System.IAsyncResult result) {
            RuntimeRawDataPackage retVal = this.EndReadNextRuntimeRawData(result);
            return new object[] {retVal};
        }
        
        private void OnReadNextRuntimeRawDataCompleted(object state) {
            if ((this.ReadNextRuntimeRawDataCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadNextRuntimeRawDataCompleted(this, new ReadNextRuntimeRawDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReadNextRuntimeRawDataAsync() {
            this.ReadNextRuntimeRawDataAsync(null);
        }
        
        /// <remarks/>
        public void ReadNextRuntimeRawDataAsync(object userState) {
            if ((this.onBeginReadNextRuntimeRawDataDelegate == null)) {
                this.onBeginReadNextRuntimeRawDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginReadNextRuntimeRawData);
            }
            if ((this.onEndReadNextRuntimeRawDataDelegate == null)) {
                this.onEndReadNextRuntimeRawDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndReadNextRuntimeRawData);
            }
            if ((this.onReadNextRuntimeRawDataCompletedDelegate == null)) {
                this.onReadNextRuntimeRawDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadNextRuntimeRawDataCompleted);
            }
            base.InvokeAsync(this.onBeginReadNextRuntimeRawDataDelegate, null, this.onEndReadNextRuntimeRawDataDelegate, this.onReadNextRuntimeRawDataCompletedDelegate, userState);
        }

        /// <remarks/>
        public System.DateTime[] GetAvaliableDates() {
            return base.Channel.GetAvaliableDates();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvaliableDates(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvaliableDates(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime[] EndGetAvaliableDates(System.IAsyncResult result) {
            return base.Channel.EndGetAvaliableDates(result);
        }
        
        private System.IAsyncResult OnBeginGetAvaliableDates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAvaliableDates(callback, asyncState);
        }
        
        private object[] OnEndGetAvaliableDates(System.IAsyncResult result) {
            System.DateTime[] retVal = this.EndGetAvaliableDates(result);
            return new object[] {retVal};
        }
        
        private void OnGetAvaliableDatesCompleted(object state) {
            if ((this.GetAvaliableDatesCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvaliableDatesCompleted(this, new GetAvaliableDatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAvaliableDatesAsync() {
            this.GetAvaliableDatesAsync(null);
        }
        
        /// <remarks/>
        public void GetAvaliableDatesAsync(object userState) {
            if ((this.onBeginGetAvaliableDatesDelegate == null)) {
                this.onBeginGetAvaliableDatesDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetAvaliableDates);
            }
            if ((this.onEndGetAvaliableDatesDelegate == null)) {
                this.onEndGetAvaliableDatesDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetAvaliableDates);
            }
            if ((this.onGetAvaliableDatesCompletedDelegate == null)) {
                this.onGetAvaliableDatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvaliableDatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAvaliableDatesDelegate, null, this.onEndGetAvaliableDatesDelegate, this.onGetAvaliableDatesCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.AlgrithmParams GetDefaultAlgrithmParameter() {
            return base.Channel.GetDefaultAlgrithmParameter();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDefaultAlgrithmParameter(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDefaultAlgrithmParameter(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.AlgrithmParams EndGetDefaultAlgrithmParameter(System.IAsyncResult result) {
            return base.Channel.EndGetDefaultAlgrithmParameter(result);
        }
        
        private System.IAsyncResult OnBeginGetDefaultAlgrithmParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDefaultAlgrithmParameter(callback, asyncState);
        }
        
        private object[] OnEndGetDefaultAlgrithmParameter(System.IAsyncResult result) {
            DaldaRen.Tools.AlgrithmParams retVal = this.EndGetDefaultAlgrithmParameter(result);
            return new object[] {retVal};
        }
        
        private void OnGetDefaultAlgrithmParameterCompleted(object state) {
            if ((this.GetDefaultAlgrithmParameterCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDefaultAlgrithmParameterCompleted(this, new GetDefaultAlgrithmParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDefaultAlgrithmParameterAsync() {
            this.GetDefaultAlgrithmParameterAsync(null);
        }
        
        /// <remarks/>
        public void GetDefaultAlgrithmParameterAsync(object userState) {
            if ((this.onBeginGetDefaultAlgrithmParameterDelegate == null)) {
                this.onBeginGetDefaultAlgrithmParameterDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetDefaultAlgrithmParameter);
            }
            if ((this.onEndGetDefaultAlgrithmParameterDelegate == null)) {
                this.onEndGetDefaultAlgrithmParameterDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetDefaultAlgrithmParameter);
            }
            if ((this.onGetDefaultAlgrithmParameterCompletedDelegate == null)) {
                this.onGetDefaultAlgrithmParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDefaultAlgrithmParameterCompleted);
            }
            base.InvokeAsync(this.onBeginGetDefaultAlgrithmParameterDelegate, null, this.onEndGetDefaultAlgrithmParameterDelegate, this.onGetDefaultAlgrithmParameterCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool SetDefaultAlgrithmParameter(DaldaRen.Tools.AlgrithmParams param) {
            return base.Channel.SetDefaultAlgrithmParameter(param);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDefaultAlgrithmParameter(DaldaRen.Tools.AlgrithmParams param, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDefaultAlgrithmParameter(param, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetDefaultAlgrithmParameter(System.IAsyncResult result) {
            return base.Channel.EndSetDefaultAlgrithmParameter(result);
        }
        
        private System.IAsyncResult OnBeginSetDefaultAlgrithmParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DaldaRen.Tools.AlgrithmParams param = ((DaldaRen.Tools.AlgrithmParams)(inValues[0]));
            return this.BeginSetDefaultAlgrithmParameter(param, callback, asyncState);
        }
        
        private object[] OnEndSetDefaultAlgrithmParameter(System.IAsyncResult result) {
            bool retVal = this.EndSetDefaultAlgrithmParameter(result);
            return new object[] {retVal};
        }
        
        private void OnSetDefaultAlgrithmParameterCompleted(object state) {
            if ((this.SetDefaultAlgrithmParameterCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDefaultAlgrithmParameterCompleted(this, new SetDefaultAlgrithmParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetDefaultAlgrithmParameterAsync(DaldaRen.Tools.AlgrithmParams param) {
            this.SetDefaultAlgrithmParameterAsync(param, null);
        }
        
        /// <remarks/>
        public void SetDefaultAlgrithmParameterAsync(DaldaRen.Tools.AlgrithmParams param, object userState) {
            if ((this.onBeginSetDefaultAlgrithmParameterDelegate == null)) {
                this.onBeginSetDefaultAlgrithmParameterDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSetDefaultAlgrithmParameter);
            }
            if ((this.onEndSetDefaultAlgrithmParameterDelegate == null)) {
                this.onEndSetDefaultAlgrithmParameterDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSetDefaultAlgrithmParameter);
            }
            if ((this.onSetDefaultAlgrithmParameterCompletedDelegate == null)) {
                this.onSetDefaultAlgrithmParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDefaultAlgrithmParameterCompleted);
            }
            base.InvokeAsync(this.onBeginSetDefaultAlgrithmParameterDelegate, new object[] {
                        param}, this.onEndSetDefaultAlgrithmParameterDelegate, this.onSetDefaultAlgrithmParameterCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.Scan GetCurrentScan() {
            return base.Channel.GetCurrentScan();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentScan(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentScan(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.Scan EndGetCurrentScan(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentScan(result);
        }
        
        private System.IAsyncResult OnBeginGetCurrentScan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetCurrentScan(callback, asyncState);
        }
        
        private object[] OnEndGetCurrentScan(System.IAsyncResult result) {
            DaldaRen.Tools.Scan retVal = this.EndGetCurrentScan(result);
            return new object[] {retVal};
        }
        
        private void OnGetCurrentScanCompleted(object state) {
            if ((this.GetCurrentScanCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentScanCompleted(this, new GetCurrentScanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCurrentScanAsync() {
            this.GetCurrentScanAsync(null);
        }
        
        /// <remarks/>
        public void GetCurrentScanAsync(object userState) {
            if ((this.onBeginGetCurrentScanDelegate == null)) {
                this.onBeginGetCurrentScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetCurrentScan);
            }
            if ((this.onEndGetCurrentScanDelegate == null)) {
                this.onEndGetCurrentScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetCurrentScan);
            }
            if ((this.onGetCurrentScanCompletedDelegate == null)) {
                this.onGetCurrentScanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentScanCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentScanDelegate, null, this.onEndGetCurrentScanDelegate, this.onGetCurrentScanCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.Sailing GetCurrentSailing() {
            return base.Channel.GetCurrentSailing();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentSailing(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentSailing(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.Sailing EndGetCurrentSailing(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentSailing(result);
        }
        
        private System.IAsyncResult OnBeginGetCurrentSailing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetCurrentSailing(callback, asyncState);
        }
        
        private object[] OnEndGetCurrentSailing(System.IAsyncResult result) {
            DaldaRen.Tools.Sailing retVal = this.EndGetCurrentSailing(result);
            return new object[] {retVal};
        }
        
        private void OnGetCurrentSailingCompleted(object state) {
            if ((this.GetCurrentSailingCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentSailingCompleted(this, new GetCurrentSailingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCurrentSailingAsync() {
            this.GetCurrentSailingAsync(null);
        }
        
        /// <remarks/>
        public void GetCurrentSailingAsync(object userState) {
            if ((this.onBeginGetCurrentSailingDelegate == null)) {
                this.onBeginGetCurrentSailingDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetCurrentSailing);
            }
            if ((this.onEndGetCurrentSailingDelegate == null)) {
                this.onEndGetCurrentSailingDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetCurrentSailing);
            }
            if ((this.onGetCurrentSailingCompletedDelegate == null)) {
                this.onGetCurrentSailingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentSailingCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentSailingDelegate, null, this.onEndGetCurrentSailingDelegate, this.onGetCurrentSailingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool IsEnvCamEnabled() {
            return base.Channel.IsEnvCamEnabled();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsEnvCamEnabled(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsEnvCamEnabled(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsEnvCamEnabled(System.IAsyncResult result) {
            return base.Channel.EndIsEnvCamEnabled(result);
        }
        
        private System.IAsyncResult OnBeginIsEnvCamEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginIsEnvCamEnabled(callback, asyncState);
        }
        
        private object[] OnEndIsEnvCamEnabled(System.IAsyncResult result) {
            bool retVal = this.EndIsEnvCamEnabled(result);
            return new object[] {retVal};
        }
        
        private void OnIsEnvCamEnabledCompleted(object state) {
            if ((this.IsEnvCamEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsEnvCamEnabledCompleted(this, new IsEnvCamEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void IsEnvCamEnabledAsync() {
            this.IsEnvCamEnabledAsync(null);
        }
        
        /// <remarks/>
        public void IsEnvCamEnabledAsync(object userState) {
            if ((this.onBeginIsEnvCamEnabledDelegate == null)) {
                this.onBeginIsEnvCamEnabledDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginIsEnvCamEnabled);
            }
            if ((this.onEndIsEnvCamEnabledDelegate == null)) {
                this.onEndIsEnvCamEnabledDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndIsEnvCamEnabled);
            }
            if ((this.onIsEnvCamEnabledCompletedDelegate == null)) {
                this.onIsEnvCamEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsEnvCamEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginIsEnvCamEnabledDelegate, null, this.onEndIsEnvCamEnabledDelegate, this.onIsEnvCamEnabledCompletedDelegate, userState);
        }

        /// <remarks/>
        public EnvCamConfiguration GetEnvSettings() {
            return base.Channel.GetEnvSettings();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEnvSettings(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEnvSettings(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EnvCamConfiguration EndGetEnvSettings(System.IAsyncResult result) {
            return base.Channel.EndGetEnvSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetEnvSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetEnvSettings(callback, asyncState);
        }
        
        private object[] OnEndGetEnvSettings(System.IAsyncResult result) {
            EnvCamConfiguration retVal = this.EndGetEnvSettings(result);
            return new object[] {retVal};
        }
        
        private void OnGetEnvSettingsCompleted(object state) {
            if ((this.GetEnvSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEnvSettingsCompleted(this, new GetEnvSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetEnvSettingsAsync() {
            this.GetEnvSettingsAsync(null);
        }
        
        /// <remarks/>
        public void GetEnvSettingsAsync(object userState) {
            if ((this.onBeginGetEnvSettingsDelegate == null)) {
                this.onBeginGetEnvSettingsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetEnvSettings);
            }
            if ((this.onEndGetEnvSettingsDelegate == null)) {
                this.onEndGetEnvSettingsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetEnvSettings);
            }
            if ((this.onGetEnvSettingsCompletedDelegate == null)) {
                this.onGetEnvSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEnvSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetEnvSettingsDelegate, null, this.onEndGetEnvSettingsDelegate, this.onGetEnvSettingsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetEnvSettings(EnvCamConfiguration settings) {
            base.Channel.SetEnvSettings(settings);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEnvSettings(EnvCamConfiguration settings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEnvSettings(settings, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetEnvSettings(System.IAsyncResult result) {
            base.Channel.EndSetEnvSettings(result);
        }
        
        private System.IAsyncResult OnBeginSetEnvSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            EnvCamConfiguration settings = ((EnvCamConfiguration)(inValues[0]));
            return this.BeginSetEnvSettings(settings, callback, asyncState);
        }
        
        private object[] OnEndSetEnvSettings(System.IAsyncResult result) {
            this.EndSetEnvSettings(result);
            return null;
        }
        
        private void OnSetEnvSettingsCompleted(object state) {
            if ((this.SetEnvSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEnvSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetEnvSettingsAsync(EnvCamConfiguration settings) {
            this.SetEnvSettingsAsync(settings, null);
        }
        
        /// <remarks/>
        public void SetEnvSettingsAsync(EnvCamConfiguration settings, object userState) {
            if ((this.onBeginSetEnvSettingsDelegate == null)) {
                this.onBeginSetEnvSettingsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSetEnvSettings);
            }
            if ((this.onEndSetEnvSettingsDelegate == null)) {
                this.onEndSetEnvSettingsDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSetEnvSettings);
            }
            if ((this.onSetEnvSettingsCompletedDelegate == null)) {
                this.onSetEnvSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEnvSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginSetEnvSettingsDelegate, new object[] {
                        settings}, this.onEndSetEnvSettingsDelegate, this.onSetEnvSettingsCompletedDelegate, userState);
        }

        /// <remarks/>
        public void BeginSyncData(System.DateTime dtFrom) {
            base.Channel.BeginSyncData(dtFrom);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBeginSyncData(System.DateTime dtFrom, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginSyncData(dtFrom, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndBeginSyncData(System.IAsyncResult result) {
            base.Channel.EndBeginSyncData(result);
        }
        
        private System.IAsyncResult OnBeginBeginSyncData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime dtFrom = ((System.DateTime)(inValues[0]));
            return this.BeginBeginSyncData(dtFrom, callback, asyncState);
        }
        
        private object[] OnEndBeginSyncData(System.IAsyncResult result) {
            this.EndBeginSyncData(result);
            return null;
        }
        
        private void OnBeginSyncDataCompleted(object state) {
            if ((this.BeginSyncDataCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.BeginSyncDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void BeginSyncDataAsync(System.DateTime dtFrom) {
            this.BeginSyncDataAsync(dtFrom, null);
        }
        
        /// <remarks/>
        public void BeginSyncDataAsync(System.DateTime dtFrom, object userState) {
            if ((this.onBeginBeginSyncDataDelegate == null)) {
                this.onBeginBeginSyncDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginBeginSyncData);
            }
            if ((this.onEndBeginSyncDataDelegate == null)) {
                this.onEndBeginSyncDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndBeginSyncData);
            }
            if ((this.onBeginSyncDataCompletedDelegate == null)) {
                this.onBeginSyncDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginSyncDataCompleted);
            }
            base.InvokeAsync(this.onBeginBeginSyncDataDelegate, new object[] {
                        dtFrom}, this.onEndBeginSyncDataDelegate, this.onBeginSyncDataCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.LidarRawData SyncNext() {
            return base.Channel.SyncNext();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncNext(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncNext(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.LidarRawData EndSyncNext(System.IAsyncResult result) {
            return base.Channel.EndSyncNext(result);
        }
        
        private System.IAsyncResult OnBeginSyncNext(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncNext(callback, asyncState);
        }
        
        private object[] OnEndSyncNext(System.IAsyncResult result) {
            DaldaRen.Tools.LidarRawData retVal = this.EndSyncNext(result);
            return new object[] {retVal};
        }
        
        private void OnSyncNextCompleted(object state) {
            if ((this.SyncNextCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncNextCompleted(this, new SyncNextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncNextAsync() {
            this.SyncNextAsync(null);
        }
        
        /// <remarks/>
        public void SyncNextAsync(object userState) {
            if ((this.onBeginSyncNextDelegate == null)) {
                this.onBeginSyncNextDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSyncNext);
            }
            if ((this.onEndSyncNextDelegate == null)) {
                this.onEndSyncNextDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSyncNext);
            }
            if ((this.onSyncNextCompletedDelegate == null)) {
                this.onSyncNextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncNextCompleted);
            }
            base.InvokeAsync(this.onBeginSyncNextDelegate, null, this.onEndSyncNextDelegate, this.onSyncNextCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void BeginSyncScan(System.DateTime dtAfter) {
            base.Channel.BeginSyncScan(dtAfter);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBeginSyncScan(System.DateTime dtAfter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginSyncScan(dtAfter, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndBeginSyncScan(System.IAsyncResult result) {
            base.Channel.EndBeginSyncScan(result);
        }
        
        private System.IAsyncResult OnBeginBeginSyncScan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime dtAfter = ((System.DateTime)(inValues[0]));
            return this.BeginBeginSyncScan(dtAfter, callback, asyncState);
        }
        
        private object[] OnEndBeginSyncScan(System.IAsyncResult result) {
            this.EndBeginSyncScan(result);
            return null;
        }
        
        private void OnBeginSyncScanCompleted(object state) {
            if ((this.BeginSyncScanCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.BeginSyncScanCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void BeginSyncScanAsync(System.DateTime dtAfter) {
            this.BeginSyncScanAsync(dtAfter, null);
        }
        
        /// <remarks/>
        public void BeginSyncScanAsync(System.DateTime dtAfter, object userState) {
            if ((this.onBeginBeginSyncScanDelegate == null)) {
                this.onBeginBeginSyncScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginBeginSyncScan);
            }
            if ((this.onEndBeginSyncScanDelegate == null)) {
                this.onEndBeginSyncScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndBeginSyncScan);
            }
            if ((this.onBeginSyncScanCompletedDelegate == null)) {
                this.onBeginSyncScanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginSyncScanCompleted);
            }
            base.InvokeAsync(this.onBeginBeginSyncScanDelegate, new object[] {
                        dtAfter}, this.onEndBeginSyncScanDelegate, this.onBeginSyncScanCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.Scan SyncNextScan() {
            return base.Channel.SyncNextScan();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncNextScan(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncNextScan(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.Scan EndSyncNextScan(System.IAsyncResult result) {
            return base.Channel.EndSyncNextScan(result);
        }
        
        private System.IAsyncResult OnBeginSyncNextScan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncNextScan(callback, asyncState);
        }
        
        private object[] OnEndSyncNextScan(System.IAsyncResult result) {
            DaldaRen.Tools.Scan retVal = this.EndSyncNextScan(result);
            return new object[] {retVal};
        }
        
        private void OnSyncNextScanCompleted(object state) {
            if ((this.SyncNextScanCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncNextScanCompleted(this, new SyncNextScanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncNextScanAsync() {
            this.SyncNextScanAsync(null);
        }
        
        /// <remarks/>
        public void SyncNextScanAsync(object userState) {
            if ((this.onBeginSyncNextScanDelegate == null)) {
                this.onBeginSyncNextScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSyncNextScan);
            }
            if ((this.onEndSyncNextScanDelegate == null)) {
                this.onEndSyncNextScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSyncNextScan);
            }
            if ((this.onSyncNextScanCompletedDelegate == null)) {
                this.onSyncNextScanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncNextScanCompleted);
            }
            base.InvokeAsync(this.onBeginSyncNextScanDelegate, null, this.onEndSyncNextScanDelegate, this.onSyncNextScanCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.Scan GetScan(System.DateTime dt) {
            return base.Channel.GetScan(dt);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScan(System.DateTime dt, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScan(dt, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.Scan EndGetScan(System.IAsyncResult result) {
            return base.Channel.EndGetScan(result);
        }
        
        private System.IAsyncResult OnBeginGetScan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime dt = ((System.DateTime)(inValues[0]));
            return this.BeginGetScan(dt, callback, asyncState);
        }
        
        private object[] OnEndGetScan(System.IAsyncResult result) {
            DaldaRen.Tools.Scan retVal = this.EndGetScan(result);
            return new object[] {retVal};
        }
        
        private void OnGetScanCompleted(object state) {
            if ((this.GetScanCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScanCompleted(this, new GetScanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetScanAsync(System.DateTime dt) {
            this.GetScanAsync(dt, null);
        }
        
        /// <remarks/>
        public void GetScanAsync(System.DateTime dt, object userState) {
            if ((this.onBeginGetScanDelegate == null)) {
                this.onBeginGetScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetScan);
            }
            if ((this.onEndGetScanDelegate == null)) {
                this.onEndGetScanDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetScan);
            }
            if ((this.onGetScanCompletedDelegate == null)) {
                this.onGetScanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScanCompleted);
            }
            base.InvokeAsync(this.onBeginGetScanDelegate, new object[] {
                        dt}, this.onEndGetScanDelegate, this.onGetScanCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DaldaRen.Tools.Scan[] GetScans(System.DateTime dtFrom, System.DateTime dtTo) {
            return base.Channel.GetScans(dtFrom, dtTo);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScans(System.DateTime dtFrom, System.DateTime dtTo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScans(dtFrom, dtTo, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.Scan[] EndGetScans(System.IAsyncResult result) {
            return base.Channel.EndGetScans(result);
        }
        
        private System.IAsyncResult OnBeginGetScans(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime dtFrom = ((System.DateTime)(inValues[0]));
            System.DateTime dtTo = ((System.DateTime)(inValues[1]));
            return this.BeginGetScans(dtFrom, dtTo, callback, asyncState);
        }
        
        private object[] OnEndGetScans(System.IAsyncResult result) {
            DaldaRen.Tools.Scan[] retVal = this.EndGetScans(result);
            return new object[] {retVal};
        }
        
        private void OnGetScansCompleted(object state) {
            if ((this.GetScansCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScansCompleted(this, new GetScansCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetScansAsync(System.DateTime dtFrom, System.DateTime dtTo) {
            this.GetScansAsync(dtFrom, dtTo, null);
        }
        
        /// <remarks/>
        public void GetScansAsync(System.DateTime dtFrom, System.DateTime dtTo, object userState) {
            if ((this.onBeginGetScansDelegate == null)) {
                this.onBeginGetScansDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetScans);
            }
            if ((this.onEndGetScansDelegate == null)) {
                this.onEndGetScansDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetScans);
            }
            if ((this.onGetScansCompletedDelegate == null)) {
                this.onGetScansCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScansCompleted);
            }
            base.InvokeAsync(this.onBeginGetScansDelegate, new object[] {
                        dtFrom,
                        dtTo}, this.onEndGetScansDelegate, this.onGetScansCompletedDelegate, userState);
        }

        /// <remarks/>
        public bool GetCoaxialCam() {
            return base.Channel.GetCoaxialCam();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCoaxialCam(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCoaxialCam(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetCoaxialCam(System.IAsyncResult result) {
            return base.Channel.EndGetCoaxialCam(result);
        }
        
        private System.IAsyncResult OnBeginGetCoaxialCam(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetCoaxialCam(callback, asyncState);
        }
        
        private object[] OnEndGetCoaxialCam(System.IAsyncResult result) {
            bool retVal = this.EndGetCoaxialCam(result);
            return new object[] {retVal};
        }
        
        private void OnGetCoaxialCamCompleted(object state) {
            if ((this.GetCoaxialCamCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCoaxialCamCompleted(this, new GetCoaxialCamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCoaxialCamAsync() {
            this.GetCoaxialCamAsync(null);
        }
        
        /// <remarks/>
        public void GetCoaxialCamAsync(object userState) {
            if ((this.onBeginGetCoaxialCamDelegate == null)) {
                this.onBeginGetCoaxialCamDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetCoaxialCam);
            }
            if ((this.onEndGetCoaxialCamDelegate == null)) {
                this.onEndGetCoaxialCamDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetCoaxialCam);
            }
            if ((this.onGetCoaxialCamCompletedDelegate == null)) {
                this.onGetCoaxialCamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCoaxialCamCompleted);
            }
            base.InvokeAsync(this.onBeginGetCoaxialCamDelegate, null, this.onEndGetCoaxialCamDelegate, this.onGetCoaxialCamCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void ReleaseCoaxialCam() {
            base.Channel.ReleaseCoaxialCam();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReleaseCoaxialCam(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReleaseCoaxialCam(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReleaseCoaxialCam(System.IAsyncResult result) {
            base.Channel.EndReleaseCoaxialCam(result);
        }
        
        private System.IAsyncResult OnBeginReleaseCoaxialCam(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginReleaseCoaxialCam(callback, asyncState);
        }
        
        private object[] OnEndReleaseCoaxialCam(System.IAsyncResult result) {
            this.EndReleaseCoaxialCam(result);
            return null;
        }
        
        private void OnReleaseCoaxialCamCompleted(object state) {
            if ((this.ReleaseCoaxialCamCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.ReleaseCoaxialCamCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReleaseCoaxialCamAsync() {
            this.ReleaseCoaxialCamAsync(null);
        }
        
        /// <remarks/>
        public void ReleaseCoaxialCamAsync(object userState) {
            if ((this.onBeginReleaseCoaxialCamDelegate == null)) {
                this.onBeginReleaseCoaxialCamDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginReleaseCoaxialCam);
            }
            if ((this.onEndReleaseCoaxialCamDelegate == null)) {
                this.onEndReleaseCoaxialCamDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndReleaseCoaxialCam);
            }
            if ((this.onReleaseCoaxialCamCompletedDelegate == null)) {
                this.onReleaseCoaxialCamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReleaseCoaxialCamCompleted);
            }
            base.InvokeAsync(this.onBeginReleaseCoaxialCamDelegate, null, this.onEndReleaseCoaxialCamDelegate, this.onReleaseCoaxialCamCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public float GetCoaxialCamZoomRate() {
            return base.Channel.GetCoaxialCamZoomRate();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCoaxialCamZoomRate(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCoaxialCamZoomRate(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public float EndGetCoaxialCamZoomRate(System.IAsyncResult result) {
            return base.Channel.EndGetCoaxialCamZoomRate(result);
        }
        
        private System.IAsyncResult OnBeginGetCoaxialCamZoomRate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetCoaxialCamZoomRate(callback, asyncState);
        }
        
        private object[] OnEndGetCoaxialCamZoomRate(System.IAsyncResult result) {
            float retVal = this.EndGetCoaxialCamZoomRate(result);
            return new object[] {retVal};
        }
        
        private void OnGetCoaxialCamZoomRateCompleted(object state) {
            if ((this.GetCoaxialCamZoomRateCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCoaxialCamZoomRateCompleted(this, new GetCoaxialCamZoomRateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCoaxialCamZoomRateAsync() {
            this.GetCoaxialCamZoomRateAsync(null);
        }
        
        /// <remarks/>
        public void GetCoaxialCamZoomRateAsync(object userState) {
            if ((this.onBeginGetCoaxialCamZoomRateDelegate == null)) {
                this.onBeginGetCoaxialCamZoomRateDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetCoaxialCamZoomRate);
            }
            if ((this.onEndGetCoaxialCamZoomRateDelegate == null)) {
                this.onEndGetCoaxialCamZoomRateDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetCoaxialCamZoomRate);
            }
            if ((this.onGetCoaxialCamZoomRateCompletedDelegate == null)) {
                this.onGetCoaxialCamZoomRateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCoaxialCamZoomRateCompleted);
            }
            base.InvokeAsync(this.onBeginGetCoaxialCamZoomRateDelegate, null, this.onEndGetCoaxialCamZoomRateDelegate, this.onGetCoaxialCamZoomRateCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetCoaxialCamZoomRate(float zoomRate) {
            base.Channel.SetCoaxialCamZoomRate(zoomRate);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCoaxialCamZoomRate(float zoomRate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCoaxialCamZoomRate(zoomRate, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetCoaxialCamZoomRate(System.IAsyncResult result) {
            base.Channel.EndSetCoaxialCamZoomRate(result);
        }
        
        private System.IAsyncResult OnBeginSetCoaxialCamZoomRate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            float zoomRate = ((float)(inValues[0]));
            return this.BeginSetCoaxialCamZoomRate(zoomRate, callback, asyncState);
        }
        
        private object[] OnEndSetCoaxialCamZoomRate(System.IAsyncResult result) {
            this.EndSetCoaxialCamZoomRate(result);
            return null;
        }
        
        private void OnSetCoaxialCamZoomRateCompleted(object state) {
            if ((this.SetCoaxialCamZoomRateCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetCoaxialCamZoomRateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetCoaxialCamZoomRateAsync(float zoomRate) {
            this.SetCoaxialCamZoomRateAsync(zoomRate, null);
        }
        
        /// <remarks/>
        public void SetCoaxialCamZoomRateAsync(float zoomRate, object userState) {
            if ((this.onBeginSetCoaxialCamZoomRateDelegate == null)) {
                this.onBeginSetCoaxialCamZoomRateDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginSetCoaxialCamZoomRate);
            }
            if ((this.onEndSetCoaxialCamZoomRateDelegate == null)) {
                this.onEndSetCoaxialCamZoomRateDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndSetCoaxialCamZoomRate);
            }
            if ((this.onSetCoaxialCamZoomRateCompletedDelegate == null)) {
                this.onSetCoaxialCamZoomRateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCoaxialCamZoomRateCompleted);
            }
            base.InvokeAsync(this.onBeginSetCoaxialCamZoomRateDelegate, new object[] {
                        zoomRate}, this.onEndSetCoaxialCamZoomRateDelegate, this.onSetCoaxialCamZoomRateCompletedDelegate, userState);
        }

        /// <remarks/>
        public DaldaRen.Tools.XError Compute(System.DateTime dtFrom, System.DateTime dtTo, DaldaRen.Tools.AlgrithmParams methodParams, ComputeStatisticsConfig statisticsConfig) {
            return base.Channel.Compute(dtFrom, dtTo, methodParams, statisticsConfig);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCompute(System.DateTime dtFrom, System.DateTime dtTo, DaldaRen.Tools.AlgrithmParams methodParams, ComputeStatisticsConfig statisticsConfig, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCompute(dtFrom, dtTo, methodParams, statisticsConfig, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DaldaRen.Tools.XError EndCompute(System.IAsyncResult result) {
            return base.Channel.EndCompute(result);
        }

        private System.IAsyncResult OnBeginCompute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime dtFrom = ((System.DateTime)(inValues[0]));
            System.DateTime dtTo = ((System.DateTime)(inValues[1]));
            DaldaRen.Tools.AlgrithmParams methodParams = ((DaldaRen.Tools.AlgrithmParams)(inValues[2]));
            ComputeStatisticsConfig statisticsConfig = ((ComputeStatisticsConfig)(inValues[3]));
            return this.BeginCompute(dtFrom, dtTo, methodParams, statisticsConfig, callback, asyncState);
        }

        private object[] OnEndCompute(System.IAsyncResult result) {
            DaldaRen.Tools.XError retVal = this.EndCompute(result);
            return new object[] {
                    retVal};
        }

        private void OnComputeCompleted(object state) {
            if ((this.ComputeCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.ComputeCompleted(this, new ComputeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void ComputeAsync(System.DateTime dtFrom, System.DateTime dtTo, DaldaRen.Tools.AlgrithmParams methodParams, ComputeStatisticsConfig statisticsConfig) {
            this.ComputeAsync(dtFrom, dtTo, methodParams, statisticsConfig, null);
        }

        /// <remarks/>
        public void ComputeAsync(System.DateTime dtFrom, System.DateTime dtTo, DaldaRen.Tools.AlgrithmParams methodParams, ComputeStatisticsConfig statisticsConfig, object userState) {
            if ((this.onBeginComputeDelegate == null)) {
                this.onBeginComputeDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginCompute);
            }
            if ((this.onEndComputeDelegate == null)) {
                this.onEndComputeDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndCompute);
            }
            if ((this.onComputeCompletedDelegate == null)) {
                this.onComputeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnComputeCompleted);
            }
            base.InvokeAsync(this.onBeginComputeDelegate, new object[] {
                        dtFrom,
                        dtTo,
                        methodParams,
                        statisticsConfig}, this.onEndComputeDelegate, this.onComputeCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public ComputedResult GetNextComputeData(DaldaRen.Tools.Algrithm requestedMethods) {
            return base.Channel.GetNextComputeData(requestedMethods);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNextComputeData(DaldaRen.Tools.Algrithm requestedMethods, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNextComputeData(requestedMethods, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ComputedResult EndGetNextComputeData(System.IAsyncResult result) {
            return base.Channel.EndGetNextComputeData(result);
        }
        
        private System.IAsyncResult OnBeginGetNextComputeData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DaldaRen.Tools.Algrithm requestedMethods = ((DaldaRen.Tools.Algrithm)(inValues[0]));
            return this.BeginGetNextComputeData(requestedMethods, callback, asyncState);
        }
        
        private object[] OnEndGetNextComputeData(System.IAsyncResult result) {
            ComputedResult retVal = this.EndGetNextComputeData(result);
            return new object[] {retVal};
        }
        
        private void OnGetNextComputeDataCompleted(object state) {
            if ((this.GetNextComputeDataCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNextComputeDataCompleted(this, new GetNextComputeDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetNextComputeDataAsync(DaldaRen.Tools.Algrithm requestedMethods) {
            this.GetNextComputeDataAsync(requestedMethods, null);
        }
        
        /// <remarks/>
        public void GetNextComputeDataAsync(DaldaRen.Tools.Algrithm requestedMethods, object userState) {
            if ((this.onBeginGetNextComputeDataDelegate == null)) {
                this.onBeginGetNextComputeDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetNextComputeData);
            }
            if ((this.onEndGetNextComputeDataDelegate == null)) {
                this.onEndGetNextComputeDataDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetNextComputeData);
            }
            if ((this.onGetNextComputeDataCompletedDelegate == null)) {
                this.onGetNextComputeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNextComputeDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetNextComputeDataDelegate, new object[] {
                        requestedMethods}, this.onEndGetNextComputeDataDelegate, this.onGetNextComputeDataCompletedDelegate, userState);
        }

        /// <remarks/>
        public string GetServiceVersion() {
            return base.Channel.GetServiceVersion();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServiceVersion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServiceVersion(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetServiceVersion(System.IAsyncResult result) {
            return base.Channel.EndGetServiceVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetServiceVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetServiceVersion(callback, asyncState);
        }
        
        private object[] OnEndGetServiceVersion(System.IAsyncResult result) {
            string retVal = this.EndGetServiceVersion(result);
            return new object[] {retVal};
        }
        
        private void OnGetServiceVersionCompleted(object state) {
            if ((this.GetServiceVersionCompleted != null)) {
                System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRemoterControlService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServiceVersionCompleted(this, new GetServiceVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetServiceVersionAsync() {
            this.GetServiceVersionAsync(null);
        }
        
        /// <remarks/>
        public void GetServiceVersionAsync(object userState) {
            if ((this.onBeginGetServiceVersionDelegate == null)) {
                this.onBeginGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.BeginOperationDelegate(this.OnBeginGetServiceVersion);
            }
            if ((this.onEndGetServiceVersionDelegate == null)) {
                this.onEndGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IRemoterControlService>.EndOperationDelegate(this.OnEndGetServiceVersion);
            }
            if ((this.onGetServiceVersionCompletedDelegate == null)) {
                this.onGetServiceVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServiceVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetServiceVersionDelegate, null, this.onEndGetServiceVersionDelegate, this.onGetServiceVersionCompletedDelegate, userState);
        }
    }
}
