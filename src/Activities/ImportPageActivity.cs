/*
 * Copies form values onto the root workflow's properties. For each listed parameter it reads the
 * form value of that name and falls back to the parameter's Value. It then sets the workflow
 * property of the same name by reflection.
 */
namespace MIBERA.Workflow.Activities {
    using System.Collections.Generic;
    using System.Workflow.ComponentModel;
    using MIBERA.Workflow.DocumentBase;

    // Imports the submitted page's dynamic values into the workflow's properties.
    public class ImportPageActivity : Activity {
        public string ActionButton { get; set; }

        public string FilePath { get; set; }

        public List<Parameter> DynamicProperties { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            Activity workflow = this;
            while (workflow.Parent != null) {
                workflow = workflow.Parent;
            }
            // The root must expose a public Document property holding an IDocument, and each
            // parameter name must match a public settable property taking a string; otherwise
            // reflection throws here and the run ends as terminated.
            IDocument document = (IDocument)workflow.GetType().GetProperty("Document").GetValue(workflow, null);
            foreach (Parameter parameter in this.DynamicProperties) {
                // For example, chkDelete sent as "on" gives "on", while chkDelete not sent gives
                // that parameter's Value.
                string value = document[parameter.Name] ?? parameter.Value;
                workflow.GetType().GetProperty(parameter.Name).SetValue(workflow, value, null);
            }
            return ActivityExecutionStatus.Closed;
        }
    }
}
