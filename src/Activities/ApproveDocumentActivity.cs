namespace MIBERA.Workflow.Activities {
    using System;
    using System.Workflow.Activities;
    using MIBERA.Workflow.DocumentBase;

    // Waits for the document's approval and takes the approved document.
    public class ApproveDocumentActivity : HandleExternalEventActivity {
        public string ActionTitle { get; set; }

        public IDocument Document { get; set; }

        protected override void OnInvoked(EventArgs e) {
            // The interface's events carry DocumentEventArgs, so this cast holds for any event
            // raised through IDocumentService.
            this.Document = ((DocumentEventArgs)e).Document;
        }
    }
}
