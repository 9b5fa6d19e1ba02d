/*
 * Finds an employee's manager in the employee directory and records the manager's user name,
 * e-mail and position on its own properties. It then sends the document to that manager and
 * closes.
 */
namespace MIBERA.Workflow.Activities {
    using System.Workflow.ComponentModel;
    using MIBERA.Workflow.DocumentBase;

    // Sends the document to the manager of an employee, as the employee directory names them.
    public class ManagerActivity : Activity {
        /// <summary>
        /// Being a dependency property, EmployeeUserName can hold an ActivityBind; GetValue then
        /// resolves the bind to another activity's property at the moment it is read.
        /// </summary>
        public static DependencyProperty EmployeeUserNameProperty = DependencyProperty.Register("EmployeeUserName", typeof(string), typeof(ManagerActivity));

        public string EmployeeUserName {
            get {
                return ((string)(base.GetValue(ManagerActivity.EmployeeUserNameProperty)));
            }
            set {
                base.SetValue(ManagerActivity.EmployeeUserNameProperty, value);
            }
        }

        public string ManagerUserName { get; set; }

        public string ManagerEmail { get; set; }

        public string Position { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            EmployeeDirectory directory = executionContext.GetService<EmployeeDirectory>();
            // Each lookup throws KeyNotFoundException when the employee, or the manager named in
            // the employee's line, is absent from the directory; the properties set before the
            // throw keep their new values.
            this.ManagerUserName = directory.Manager(this.EmployeeUserName);
            this.ManagerEmail = directory.Email(this.ManagerUserName);
            this.Position = directory.Position(this.ManagerUserName);
            executionContext.GetService<IDocumentService>().SendDocument(this.WorkflowInstanceId, this.ManagerUserName, directory.Name(this.ManagerUserName), this.ManagerEmail);
            return ActivityExecutionStatus.Closed;
        }
    }
}
