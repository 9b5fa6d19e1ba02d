/*
 * Reads the root workflow's Initiator user name, looks it up in the employee directory service,
 * and sends the document to that user under the directory's name and e-mail.
 */
namespace MIBERA.Workflow.Activities {
    using System.Workflow.ComponentModel;
    using MIBERA.Workflow.DocumentBase;

    // Sends the document back to the workflow's Initiator.
    public class InitiatorActivity : Activity {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            Activity workflow = this;
            while (workflow.Parent != null) {
                workflow = workflow.Parent;
            }
            string initiator = (string)workflow.GetType().GetProperty("Initiator").GetValue(workflow, null);
            EmployeeDirectory directory = executionContext.GetService<EmployeeDirectory>();
            // An initiator missing from the directory makes Name throw KeyNotFoundException, so
            // the workflow ends as terminated and nothing is sent.
            executionContext.GetService<IDocumentService>().SendDocument(this.WorkflowInstanceId, initiator, directory.Name(initiator), directory.Email(initiator));
            return ActivityExecutionStatus.Closed;
        }
    }
}
