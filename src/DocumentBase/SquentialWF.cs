namespace MIBERA.Workflow.DocumentBase {
    using System.Workflow.Activities;

    // The base of the designed document workflows: a sequential workflow filed under a category.
    public class SquentialWF : SequentialWorkflowActivity {
        /// <summary>
        /// Defaults to General, the only Category member.
        /// </summary>
        public Category Category { get; set; }
    }
}
