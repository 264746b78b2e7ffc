/*
 * Declares the completion events of a SOAP HTTP client proxy for a question-management service,
 * one public event per operation: category lookups, question and question-item edits, unit
 * questions, paging and row counts, and saving question sets. Each event has its own delegate
 * type, so a subscriber must match that operation's handler signature. The declarations are
 * field-like, so adding and removing handlers needs no further code in the class.
 */
namespace MockExamClient.QuestionManageService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class QuestionManageService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// As a field-like event, its backing delegate is null until a handler is added, so code
        /// raising it must check for null first. Handlers run in the order they were added.
        /// </summary>
        public event QuestionCategory_GetQuestionCategory1CompletedEventHandler QuestionCategory_GetQuestionCategory1Completed;
        
        public event QuestionCategory_GetQuestionCategory1ListCompletedEventHandler QuestionCategory_GetQuestionCategory1ListCompleted;
        
        public event QuestionCategory_GetQuestionCategory2CompletedEventHandler QuestionCategory_GetQuestionCategory2Completed;
        
        public event QuestionCategory_GetQuestionCategory2ListCompletedEventHandler QuestionCategory_GetQuestionCategory2ListCompleted;
        
        public event Question_GetFormCompletedEventHandler Question_GetFormCompleted;
        
        public event Question_GetForm_single_unitQuestionCompletedEventHandler Question_GetForm_single_unitQuestionCompleted;
        
        public event QueryQuestionWithSingleUnitCompletedEventHandler QueryQuestionWithSingleUnitCompleted;
        
        /// <summary>
        /// Adding the same handler twice makes it run twice each time the event is raised, and each
        /// removal takes off only one of those copies.
        /// </summary>
        public event Question_AddCompletedEventHandler Question_AddCompleted;
        
        public event Question_UpdateCompletedEventHandler Question_UpdateCompleted;
        
        public event Question_DeleteCompletedEventHandler Question_DeleteCompleted;
        
        public event Question_DeleteMoreCompletedEventHandler Question_DeleteMoreCompleted;
        
        /// <summary>
        /// If one handler throws, the handlers added after it do not run for that raise.
        /// </summary>
        public event Question_FindPageCompletedEventHandler Question_FindPageCompleted;
        
        public event Question_GetTotalRowCompletedEventHandler Question_GetTotalRowCompleted;
        
        public event QuestionItems_AddCompletedEventHandler QuestionItems_AddCompleted;
        
        public event QuestionItems_UpdateCompletedEventHandler QuestionItems_UpdateCompleted;
        
        public event QuestionItems_DeleteCompletedEventHandler QuestionItems_DeleteCompleted;
        
        public event QuestionItems_GetQuestionItemListCompletedEventHandler QuestionItems_GetQuestionItemListCompleted;
        
        public event QuestionItems_GetQuestionItemCompletedEventHandler QuestionItems_GetQuestionItemCompleted;
        
        public event UnitQuestions_GetFormCompletedEventHandler UnitQuestions_GetFormCompleted;
        
        public event UnitQuestions_AddCompletedEventHandler UnitQuestions_AddCompleted;
        
        public event UnitQuestions_UpdateCompletedEventHandler UnitQuestions_UpdateCompleted;
        
        public event UnitQuestions_DeleteCompletedEventHandler UnitQuestions_DeleteCompleted;
        
        public event UnitQuestions_DeleteMoreCompletedEventHandler UnitQuestions_DeleteMoreCompleted;
        
        public event UnitQuestions_FindPageCompletedEventHandler UnitQuestions_FindPageCompleted;
        
        public event UnitQuestions_GetTotalRowCompletedEventHandler UnitQuestions_GetTotalRowCompleted;
        
        /// <summary>
        /// A handler on an instance method keeps its object reachable for as long as the proxy is,
        /// so remove handlers once they are no longer needed.
        /// </summary>
        public event QuestionSets_SaveCompletedEventHandler QuestionSets_SaveCompleted;
    }
}
