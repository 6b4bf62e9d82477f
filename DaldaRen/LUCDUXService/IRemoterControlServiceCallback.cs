#pragma warning disable 1591

namespace DaldaRen.LUCDUXService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IRemoterControlServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/NotifyAcquisitionStatuChanged", ReplyAction="http://tempuri.org/IRemoterControlService/NotifyAcquisitionStatuChangedResponse")]
        void NotifyAcquisitionStatuChanged(DaldaRen.Tools.LUCItemStatu statu, DaldaRen.Tools.OperationParameters operationParameter);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/NotifyAcquisitionStatuChanged", ReplyAction="http://tempuri.org/IRemoterControlService/NotifyAcquisitionStatuChangedResponse" +
            "")]
        System.IAsyncResult BeginNotifyAcquisitionStatuChanged(DaldaRen.Tools.LUCItemStatu statu, DaldaRen.Tools.OperationParameters operationParameter, System.AsyncCallback callback, object asyncState);
        
        void EndNotifyAcquisitionStatuChanged(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/NotifyRelayStatesChanged", ReplyAction="http://tempuri.org/IRemoterControlService/NotifyRelayStatesChangedResponse")]
        void NotifyRelayStatesChanged(int relays);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/NotifyRelayStatesChanged", ReplyAction="http://tempuri.org/IRemoterControlService/NotifyRelayStatesChangedResponse")]
        System.IAsyncResult BeginNotifyRelayStatesChanged(int relays, System.AsyncCallback callback, object asyncState);
        
        void EndNotifyRelayStatesChanged(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemoterControlService/NotifyItemsStatuChanged", ReplyAction="http://tempuri.org/IRemoterControlService/NotifyItemsStatuChangedResponse")]
        void NotifyItemsStatuChanged(ItemsStatuPackage itemsStatu);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/NotifyItemsStatuChanged", ReplyAction="http://tempuri.org/IRemoterControlService/NotifyItemsStatuChangedResponse")]
        System.IAsyncResult BeginNotifyItemsStatuChanged(ItemsStatuPackage itemsStatu, System.AsyncCallback callback, object asyncState);
        
        void EndNotifyItemsStatuChanged(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IRemoterControlService/NotifyCoaxialCamFrame")]
        void NotifyCoaxialCamFrame(Frame frame);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IRemoterControlService/NotifyCoaxialCamFrame")]
        System.IAsyncResult BeginNotifyCoaxialCamFrame(Frame frame, System.AsyncCallback callback, object asyncState);
        
        void EndNotifyCoaxialCamFrame(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
