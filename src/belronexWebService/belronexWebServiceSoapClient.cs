namespace WebApi.belronexWebService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface belronexWebServiceSoapChannel : belronexWebServiceSoap, System.ServiceModel.IClientChannel
    {
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class belronexWebServiceSoapClient : System.ServiceModel.ClientBase<belronexWebServiceSoap>, belronexWebServiceSoap
    {
        public belronexWebServiceSoapClient() { }
        public belronexWebServiceSoapClient(string endpointConfigurationName) : base(endpointConfigurationName) { }
        public belronexWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public CheckWeijinciResponse CheckWeijinci(CheckWeijinciRequest request) { return base.Channel.CheckWeijinci(request); }
        public System.Threading.Tasks.Task<CheckWeijinciResponse> CheckWeijinciAsync(CheckWeijinciRequest request) { return base.Channel.CheckWeijinciAsync(request); }
        public bool RegFenpei(int uid) { return base.Channel.RegFenpei(uid); }
        public System.Threading.Tasks.Task<bool> RegFenpeiAsync(int uid) { return base.Channel.RegFenpeiAsync(uid); }
        public RefreshJobResponse RefreshJob(RefreshJobRequest request) { return base.Channel.RefreshJob(request); }
        public System.Threading.Tasks.Task<RefreshJobResponse> RefreshJobAsync(RefreshJobRequest request) { return base.Channel.RefreshJobAsync(request); }
        public DelJobTipsResponse DelJobTips(DelJobTipsRequest request) { return base.Channel.DelJobTips(request); }
        public System.Threading.Tasks.Task<DelJobTipsResponse> DelJobTipsAsync(DelJobTipsRequest request) { return base.Channel.DelJobTipsAsync(request); }
        public DelJobResponse DelJob(DelJobRequest request) { return base.Channel.DelJob(request); }
        public System.Threading.Tasks.Task<DelJobResponse> DelJobAsync(DelJobRequest request) { return base.Channel.DelJobAsync(request); }
        public DeleteMoreJobResponse DeleteMoreJob(DeleteMoreJobRequest request) { return base.Channel.DeleteMoreJob(request); }
        public System.Threading.Tasks.Task<DeleteMoreJobResponse> DeleteMoreJobAsync(DeleteMoreJobRequest request) { return base.Channel.DeleteMoreJobAsync(request); }
    }
}
