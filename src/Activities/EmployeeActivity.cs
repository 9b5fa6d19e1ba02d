/*
 * Hands the document, through the host's IDocumentService, to the employee whose user name, name
 * and e-mail are set on its properties, then closes at once.
 */
namespace MIBERA.Workflow.Activities {
    using System.Workflow.ComponentModel;
    using MIBERA.Workflow.DocumentBase;

    // Sends the document to a named employee.
    public class EmployeeActivity : Activity {
        public string EmployeeName { get; set; }

        public string UserName { get; set; }

        public string UserEmail { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            // No directory lookup is made here, so the three values go out exactly as they were
            // set before the activity ran.
            executionContext.GetService<IDocumentService>().SendDocument(this.WorkflowInstanceId, this.UserName, this.EmployeeName, this.UserEmail);
            return ActivityExecutionStatus.Closed;
        }
    }
}
