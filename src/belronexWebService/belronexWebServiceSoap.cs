namespace WebApi.belronexWebService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="belronexWebService.belronexWebServiceSoap")]
    public interface belronexWebServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckWeijinci", ReplyAction="*")]
        CheckWeijinciResponse CheckWeijinci(CheckWeijinciRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckWeijinci", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckWeijinciResponse> CheckWeijinciAsync(CheckWeijinciRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegFenpei", ReplyAction="*")]
        bool RegFenpei(int uid);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegFenpei", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> RegFenpeiAsync(int uid);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RefreshJob", ReplyAction="*")]
        RefreshJobResponse RefreshJob(RefreshJobRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RefreshJob", ReplyAction="*")]
        System.Threading.Tasks.Task<RefreshJobResponse> RefreshJobAsync(RefreshJobRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DelJobTips", ReplyAction="*")]
        DelJobTipsResponse DelJobTips(DelJobTipsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DelJobTips", ReplyAction="*")]
        System.Threading.Tasks.Task<DelJobTipsResponse> DelJobTipsAsync(DelJobTipsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DelJob", ReplyAction="*")]
        DelJobResponse DelJob(DelJobRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DelJob", ReplyAction="*")]
        System.Threading.Tasks.Task<DelJobResponse> DelJobAsync(DelJobRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteMoreJob", ReplyAction="*")]
        DeleteMoreJobResponse DeleteMoreJob(DeleteMoreJobRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteMoreJob", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteMoreJobResponse> DeleteMoreJobAsync(DeleteMoreJobRequest request);
    }
}
