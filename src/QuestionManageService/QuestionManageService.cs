namespace MockExamClient.QuestionManageService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="QuestionManageServiceSoap", Namespace="http://tempuri.org/")]
    public partial class QuestionManageService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Topic_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionTypeTemplate_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback Training_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback Training_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Training_AddDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Training_UpdateDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Examination_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback Examination_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Examination_AddDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Examination_UpdateDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Examination_SaveResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback Training_SaveResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMsTrainingScoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback BatchAddMsTrainingScoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionType_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionType_GetFormListOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionCategory_GetQuestionCategory1OperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionCategory_GetQuestionCategory1ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionCategory_GetQuestionCategory2OperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionCategory_GetQuestionCategory2ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_GetForm_single_unitQuestionOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryQuestionWithSingleUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_DeleteMoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_FindPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback Question_GetTotalRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionItems_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionItems_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionItems_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionItems_GetQuestionItemListOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionItems_GetQuestionItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnitQuestions_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnitQuestions_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnitQuestions_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnitQuestions_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnitQuestions_DeleteMoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnitQuestions_FindPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnitQuestions_GetTotalRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionSets_SaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionSets_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionSets_FindPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionSets_GetTotalRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionSets_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuestionSets_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback Group_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback Group_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback Group_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Group_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupQuestionSets_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupQuestionSets_GetFormListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupQuestionSets_DeleteByGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupQuestionSets_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupPaper_GetFormListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupPaper_InsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupPaper_DeleteByGroupIdAndPaperIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupPaper_DeleteByGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupTopic_GetFormListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupTopic_InsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupPaper_DeleteByGroupIdAndTopicIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback Paper_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback Paper_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Paper_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback Paper_GetAllPaperInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback Paper_FindPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback Paper_GetTotalRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback Paper_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback TopicAttribute_GetFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback TopicAttribute_GetFormListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Topic_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback Topic_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Topic_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback Topic_FindPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback Topic_GetTotalRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback Topic_GetChildrenFormOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public QuestionManageService() {
            this.Url = global::MockExamClient.Properties.Settings.Default.MockExamClient_QuestionManageService_QuestionManageService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event Topic_GetFormCompletedEventHandler Topic_GetFormCompleted;
        
        /// <remarks/>
        public event QuestionTypeTemplate_GetFormCompletedEventHandler QuestionTypeTemplate_GetFormCompleted;
        
        /// <remarks/>
        public event Training_AddCompletedEventHandler Training_AddCompleted;
        
        /// <remarks/>
        public event Training_UpdateCompletedEventHandler Training_UpdateCompleted;
        
        /// <remarks/>
        public event Training_AddDetailCompletedEventHandler Training_AddDetailCompleted;
        
        /// <remarks/>
        public event Training_UpdateDetailCompletedEventHandler Training_UpdateDetailCompleted;
        
        /// <remarks/>
        public event Examination_GetFormCompletedEventHandler Examination_GetFormCompleted;
        
        /// <remarks/>
        public event Examination_UpdateCompletedEventHandler Examination_UpdateCompleted;
        
        /// <remarks/>
        public event Examination_AddDetailCompletedEventHandler Examination_AddDetailCompleted;
        
        /// <remarks/>
        public event Examination_UpdateDetailCompletedEventHandler Examination_UpdateDetailCompleted;
        
        /// <remarks/>
        public event Examination_SaveResultCompletedEventHandler Examination_SaveResultCompleted;
        
        /// <remarks/>
        public event Training_SaveResultCompletedEventHandler Training_SaveResultCompleted;
        
        /// <remarks/>
        public event AddMsTrainingScoreCompletedEventHandler AddMsTrainingScoreCompleted;
        
        /// <remarks/>
        public event BatchAddMsTrainingScoreCompletedEventHandler BatchAddMsTrainingScoreCompleted;
        
        /// <remarks/>
        public event QuestionType_GetFormCompletedEventHandler QuestionType_GetFormCompleted;
        
        /// <remarks/>
        public event QuestionType_GetFormListCompletedEventHandler QuestionType_GetFormListCompleted;
    }
}
