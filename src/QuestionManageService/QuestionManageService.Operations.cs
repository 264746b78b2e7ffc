/*
 * Client-side SOAP operations for the question management service, built on
 * SoapHttpClientProtocol. A synchronous method packs its arguments into an object array, calls
 * Invoke with the operation name and, if it returns a value, casts results[0] to the return type.
 * An asynchronous pair forwards to an overload that takes a user state, creates a
 * SendOrPostCallback on first use and starts InvokeAsync. When the reply arrives, that callback
 * wraps the InvokeCompletedEventArgs in event args for the operation and raises the matching
 * Completed event, but only if a handler is attached. The SOAP action and the request and response
 * namespaces come from the attribute on each synchronous method.
 */
namespace MockExamClient.QuestionManageService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class QuestionManageService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private QuestionSets_UpdateCompletedEventHandler pp;
        
        private QuestionSets_FindPageCompletedEventHandler pq;
        
        private QuestionSets_GetTotalRowCompletedEventHandler pr;
        
        private QuestionSets_DeleteCompletedEventHandler ps;
        
        private QuestionSets_GetFormCompletedEventHandler pt;
        
        private Group_AddCompletedEventHandler pu;
        
        private Group_DeleteCompletedEventHandler pv;
        
        private Group_UpdateCompletedEventHandler pw;
        
        private Group_GetFormCompletedEventHandler px;
        
        private GroupQuestionSets_AddCompletedEventHandler py;
        
        private GroupQuestionSets_GetFormListCompletedEventHandler pz;
        
        private GroupQuestionSets_DeleteByGroupIdCompletedEventHandler qa;
        
        private GroupQuestionSets_DeleteCompletedEventHandler qb;
        
        private GroupPaper_GetFormListCompletedEventHandler qc;
        
        private GroupPaper_InsertCompletedEventHandler qd;
        
        private GroupPaper_DeleteByGroupIdAndPaperIdCompletedEventHandler qf;
        
        private GroupPaper_DeleteByGroupIdCompletedEventHandler qg;
        
        private GroupTopic_GetFormListCompletedEventHandler qh;
        
        private GroupTopic_InsertCompletedEventHandler qi;
        
        private GroupPaper_DeleteByGroupIdAndTopicIdCompletedEventHandler qj;
        
        private Paper_AddCompletedEventHandler qk;
        
        private Paper_UpdateCompletedEventHandler ql;
        
        private Paper_GetFormCompletedEventHandler qm;
        
        private Paper_GetAllPaperInfoCompletedEventHandler qn;
        
        private Paper_FindPageCompletedEventHandler qo;
        
        private Paper_GetTotalRowCompletedEventHandler qp;
        
        /// <summary>
        /// Completion callback for Training_GetHistoryAsync; it is created on first use and reused
        /// by later calls.
        /// </summary>
        private System.Threading.SendOrPostCallback Training_GetHistoryOperationCompleted;
        
        /// <remarks/>
        public event Training_GetHistoryCompletedEventHandler Training_GetHistoryCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TopicAttribute_GetFormList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TopicAttribute[] TopicAttribute_GetFormList(string topicId) {
            // Invoke sends the request and blocks until the reply has been read; the operation's
            // return value comes back as results[0]. A SOAP fault surfaces as an exception rather
            // than as a result.
            object[] results = this.Invoke("TopicAttribute_GetFormList", new object[] {
                        topicId});
            // Casts the deserialized reply element to the declared array type.
            return ((TopicAttribute[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Training_Add", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Training_Add(Training training) {
            // Training is written into the SOAP body by XmlSerializer, so only its public
            // read/write members reach the service.
            object[] results = this.Invoke("Training_Add", new object[] {
                        training});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Training_SaveResult", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Training_SaveResult(Training training) {
            object[] results = this.Invoke("Training_SaveResult", new object[] {
                        training});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Training_SaveResultAsync(Training training) {
            // Passes a null user state, so the completion args of this call carry UserState null
            // and cannot be told apart from other null-state calls.
            this.Training_SaveResultAsync(training, null);
        }
        
        /// <remarks/>
        public void Training_SaveResultAsync(Training training, object userState) {
            // Created once per proxy instance and reused afterwards, so overlapping calls share
            // one callback and are told apart only by their userState.
            if ((this.Training_SaveResultOperationCompleted == null)) {
                this.Training_SaveResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTraining_SaveResultOperationCompleted);
            }
            // InvokeAsync returns at once. The callback is posted to the synchronization context
            // that was current when the call was made; in a WinForms app started on the UI thread,
            // that is the UI thread.
            this.InvokeAsync("Training_SaveResult", new object[] {
                        training}, this.Training_SaveResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the boxed InvokeCompletedEventArgs. With no subscriber, the reply is dropped,
        /// and any error in it is dropped too.
        /// </summary>
        private void OnTraining_SaveResultOperationCompleted(object arg) {
            if ((this.Training_SaveResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results, the error, the cancel flag and the user state to the
                // operation's own event args type.
                this.Training_SaveResultCompleted(this, new Training_SaveResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Examination_SaveResult", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Examination_SaveResult(ExaminationItem examination) {
            // Void operation: the call waits for the reply but discards its contents, so only an
            // exception signals failure.
            this.Invoke("Examination_SaveResult", new object[] {
                        examination});
        }
        
        /// <remarks/>
        public void Examination_SaveResultAsync(ExaminationItem examination) {
            this.Examination_SaveResultAsync(examination, null);
        }
        
        /// <remarks/>
        public void Examination_SaveResultAsync(ExaminationItem examination, object userState) {
            if ((this.Examination_SaveResultOperationCompleted == null)) {
                this.Examination_SaveResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamination_SaveResultOperationCompleted);
            }
            this.InvokeAsync("Examination_SaveResult", new object[] {
                        examination}, this.Examination_SaveResultOperationCompleted, userState);
        }
        
        private void OnExamination_SaveResultOperationCompleted(object arg) {
            if ((this.Examination_SaveResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no return value, plain AsyncCompletedEventArgs is used and Results is not
                // passed on.
                this.Examination_SaveResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BatchAddMsTrainingScore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BatchAddMsTrainingScore(MsTrainingScore[] list) {
            // Sends the whole array in one request; the bool reply is the service's single answer
            // for the whole batch.
            object[] results = this.Invoke("BatchAddMsTrainingScore", new object[] {
                        list});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void BatchAddMsTrainingScoreAsync(MsTrainingScore[] list) {
            this.BatchAddMsTrainingScoreAsync(list, null);
        }
        
        /// <remarks/>
        public void BatchAddMsTrainingScoreAsync(MsTrainingScore[] list, object userState) {
            // Same lazy setup as the other async methods;
            // BatchAddMsTrainingScoreOperationCompleted is the shared callback for batch calls.
            if ((this.BatchAddMsTrainingScoreOperationCompleted == null)) {
                this.BatchAddMsTrainingScoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBatchAddMsTrainingScoreOperationCompleted);
            }
            this.InvokeAsync("BatchAddMsTrainingScore", new object[] {
                        list}, this.BatchAddMsTrainingScoreOperationCompleted, userState);
        }
        
        /// <summary>
        /// Batch completion handler: passes the bool reply and any error on to
        /// BatchAddMsTrainingScoreCompleted.
        /// </summary>
        private void OnBatchAddMsTrainingScoreOperationCompleted(object arg) {
            if ((this.BatchAddMsTrainingScoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BatchAddMsTrainingScoreCompleted(this, new BatchAddMsTrainingScoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/QueryQuestionWithSingleUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UnitQuestions[] QueryQuestionWithSingleUnit(string sectionId) {
            object[] results = this.Invoke("QueryQuestionWithSingleUnit", new object[] {
                        sectionId});
            return ((UnitQuestions[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryQuestionWithSingleUnitAsync(string sectionId) {
            this.QueryQuestionWithSingleUnitAsync(sectionId, null);
        }
        
        /// <remarks/>
        public void QueryQuestionWithSingleUnitAsync(string sectionId, object userState) {
            if ((this.QueryQuestionWithSingleUnitOperationCompleted == null)) {
                this.QueryQuestionWithSingleUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryQuestionWithSingleUnitOperationCompleted);
            }
            this.InvokeAsync("QueryQuestionWithSingleUnit", new object[] {
                        sectionId}, this.QueryQuestionWithSingleUnitOperationCompleted, userState);
        }
        
        private void OnQueryQuestionWithSingleUnitOperationCompleted(object arg) {
            if ((this.QueryQuestionWithSingleUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryQuestionWithSingleUnitCompleted(this, new QueryQuestionWithSingleUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Training_GetHistory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TrainingHistory Training_GetHistory(string studentId) {
            // Blocks the caller until the reply arrives, which freezes a UI thread.
            // Training_GetHistoryAsync sends the same request without blocking.
            object[] results = this.Invoke("Training_GetHistory", new object[] {
                        studentId});
            return ((TrainingHistory)(results[0]));
        }
        
        /// <remarks/>
        public void Training_GetHistoryAsync(string studentId) {
            this.Training_GetHistoryAsync(studentId, null);
        }
        
        /// <remarks/>
        public void Training_GetHistoryAsync(string studentId, object userState) {
            // Builds or reuses the callback stored in Training_GetHistoryOperationCompleted.
            if ((this.Training_GetHistoryOperationCompleted == null)) {
                this.Training_GetHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTraining_GetHistoryOperationCompleted);
            }
            this.InvokeAsync("Training_GetHistory", new object[] {
                        studentId}, this.Training_GetHistoryOperationCompleted, userState);
        }
        
        private void OnTraining_GetHistoryOperationCompleted(object arg) {
            if ((this.Training_GetHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the TrainingHistory reply from Results, together with any
                // error.
                this.Training_GetHistoryCompleted(this, new Training_GetHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // new Uri throws UriFormatException for a relative or malformed string, so only null
            // and empty input are turned away without an exception.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
