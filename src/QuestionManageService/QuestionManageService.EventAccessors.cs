/*
 * Exposes public completion events on the SOAP client proxy. Each event has explicit add and
 * remove accessors that send subscriptions to its own private delegate field, from pp through qp.
 * That field is the only store of handlers for its event, so the event-to-field pairing here must
 * stay one to one for handlers to reach the right event. The events cover question sets, groups,
 * links between groups and question sets, papers and topics, and papers themselves. The accessors
 * only combine and remove delegates, so the order in which handlers subscribe is the order in
 * which they run.
 */
namespace MockExamClient.QuestionManageService {
    public partial class QuestionManageService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The += on the field builds a new combined delegate. Adding a null handler leaves the
        /// field unchanged, and adding the same handler twice makes it run twice each time the
        /// event is raised.
        /// </summary>
        public event QuestionSets_UpdateCompletedEventHandler QuestionSets_UpdateCompleted {
            add {
                this.pp += value;
            }
            // The -= removes the last matching occurrence from the invocation list. Removing a
            // handler that was never added changes nothing, and removing the only handler sets the
            // field back to null.
            remove {
                this.pp -= value;
            }
        }
        
        /// <summary>
        /// Question-set FindPage handlers live only in pq, so they stay apart from
        /// Paper_FindPageCompleted, which stores its handlers in qo.
        /// </summary>
        public event QuestionSets_FindPageCompletedEventHandler QuestionSets_FindPageCompleted {
            add {
                this.pq += value;
            }
            remove {
                this.pq -= value;
            }
        }
        
        public event QuestionSets_GetTotalRowCompletedEventHandler QuestionSets_GetTotalRowCompleted {
            add {
                this.pr += value;
            }
            remove {
                this.pr -= value;
            }
        }
        
        public event QuestionSets_DeleteCompletedEventHandler QuestionSets_DeleteCompleted {
            add {
                this.ps += value;
            }
            remove {
                this.ps -= value;
            }
        }
        
        public event QuestionSets_GetFormCompletedEventHandler QuestionSets_GetFormCompleted {
            add {
                this.pt += value;
            }
            remove {
                this.pt -= value;
            }
        }
        
        /// <summary>
        /// Group events start at pu, and each field below holds one event's handlers. Changing a
        /// field name here would send subscriptions to another event.
        /// </summary>
        public event Group_AddCompletedEventHandler Group_AddCompleted {
            add {
                this.pu += value;
            }
            remove {
                this.pu -= value;
            }
        }
        
        public event Group_DeleteCompletedEventHandler Group_DeleteCompleted {
            add {
                this.pv += value;
            }
            remove {
                this.pv -= value;
            }
        }
        
        public event Group_UpdateCompletedEventHandler Group_UpdateCompleted {
            add {
                this.pw += value;
            }
            remove {
                this.pw -= value;
            }
        }
        
        public event Group_GetFormCompletedEventHandler Group_GetFormCompleted {
            add {
                this.px += value;
            }
            remove {
                this.px -= value;
            }
        }
        
        public event GroupQuestionSets_AddCompletedEventHandler GroupQuestionSets_AddCompleted {
            add {
                this.py += value;
            }
            remove {
                this.py -= value;
            }
        }
        
        public event GroupQuestionSets_GetFormListCompletedEventHandler GroupQuestionSets_GetFormListCompleted {
            add {
                this.pz += value;
            }
            remove {
                this.pz -= value;
            }
        }
        
        /// <summary>
        /// The two GroupQuestionSets deletion events are distinct: DeleteByGroupId uses qa and
        /// Delete uses qb. A handler attached to one is not called for the other.
        /// </summary>
        public event GroupQuestionSets_DeleteByGroupIdCompletedEventHandler GroupQuestionSets_DeleteByGroupIdCompleted {
            add {
                this.qa += value;
            }
            remove {
                this.qa -= value;
            }
        }
        
        public event GroupQuestionSets_DeleteCompletedEventHandler GroupQuestionSets_DeleteCompleted {
            add {
                this.qb += value;
            }
            remove {
                this.qb -= value;
            }
        }
        
        public event GroupPaper_GetFormListCompletedEventHandler GroupPaper_GetFormListCompleted {
            add {
                this.qc += value;
            }
            remove {
                this.qc -= value;
            }
        }
        
        public event GroupPaper_InsertCompletedEventHandler GroupPaper_InsertCompleted {
            add {
                this.qd += value;
            }
            remove {
                this.qd -= value;
            }
        }
        
        /// <summary>
        /// The GroupPaper deletion variants each use their own field: qf for group plus paper, qg
        /// for group only, and qj for group plus topic.
        /// </summary>
        public event GroupPaper_DeleteByGroupIdAndPaperIdCompletedEventHandler GroupPaper_DeleteByGroupIdAndPaperIdCompleted {
            add {
                this.qf += value;
            }
            remove {
                this.qf -= value;
            }
        }
        
        public event GroupPaper_DeleteByGroupIdCompletedEventHandler GroupPaper_DeleteByGroupIdCompleted {
            add {
                this.qg += value;
            }
            remove {
                this.qg -= value;
            }
        }
        
        public event GroupTopic_GetFormListCompletedEventHandler GroupTopic_GetFormListCompleted {
            add {
                this.qh += value;
            }
            remove {
                this.qh -= value;
            }
        }
        
        public event GroupTopic_InsertCompletedEventHandler GroupTopic_InsertCompleted {
            add {
                this.qi += value;
            }
            remove {
                this.qi -= value;
            }
        }
        
        /// <summary>
        /// This event has a GroupPaper prefix but sits with the topic events. It stores its
        /// handlers in qj, next to the GroupTopic fields qh and qi.
        /// </summary>
        public event GroupPaper_DeleteByGroupIdAndTopicIdCompletedEventHandler GroupPaper_DeleteByGroupIdAndTopicIdCompleted {
            add {
                this.qj += value;
            }
            remove {
                this.qj -= value;
            }
        }
        
        /// <summary>
        /// Paper events use qk through qp in declaration order. To unsubscribe, pass an equal
        /// delegate (same target and same method), or the removal does nothing.
        /// </summary>
        public event Paper_AddCompletedEventHandler Paper_AddCompleted {
            add {
                this.qk += value;
            }
            remove {
                this.qk -= value;
            }
        }
        
        public event Paper_UpdateCompletedEventHandler Paper_UpdateCompleted {
            add {
                this.ql += value;
            }
            remove {
                this.ql -= value;
            }
        }
        
        public event Paper_GetFormCompletedEventHandler Paper_GetFormCompleted {
            add {
                this.qm += value;
            }
            remove {
                this.qm -= value;
            }
        }
        
        public event Paper_GetAllPaperInfoCompletedEventHandler Paper_GetAllPaperInfoCompleted {
            add {
                this.qn += value;
            }
            remove {
                this.qn -= value;
            }
        }
        
        public event Paper_FindPageCompletedEventHandler Paper_FindPageCompleted {
            add {
                this.qo += value;
            }
            remove {
                this.qo -= value;
            }
        }
        
        /// <summary>
        /// Paper GetTotalRow handlers go to qp, separate from QuestionSets_GetTotalRowCompleted,
        /// which uses pr, so each total-count result reaches only its own subscribers.
        /// </summary>
        public event Paper_GetTotalRowCompletedEventHandler Paper_GetTotalRowCompleted {
            add {
                this.qp += value;
            }
            remove {
                this.qp -= value;
            }
        }
    }
}
