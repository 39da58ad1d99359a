namespace WebApi.belronexWebService
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class belronexWebServiceSoapClient : System.ServiceModel.ClientBase<belronexWebServiceSoap>
    {
        public belronexWebServiceSoapClient() { }
        public belronexWebServiceSoapClient(string endpointConfigurationName) : base(endpointConfigurationName) { }

        public bool RegFenpei(int uid) { return base.Channel.RegFenpei(uid); }
    }
}
