namespace MIBERA.Workflow.DocumentBase {
    using System;
    using System.Workflow.Activities;

    // What the host exchanges with a running document workflow.
    [ExternalDataExchange]
    public interface IDocumentService {
        /// <summary>
        /// The exchange service delivers each raised event to the workflow instance named by the
        /// arguments' InstanceId.
        /// </summary>
        event EventHandler<DocumentEventArgs> RaiseApproveDocumentWorkflowEvent;

        event EventHandler<DocumentEventArgs> RaiseRejectDocumentWorkflowEvent;

        // Hands the workflow's document on to the user of this name.
        void SendDocument(Guid instanceId, string userName, string employeeName, string userEmail);
    }

    public class DocumentEventArgs : ExternalDataEventArgs {
        /// <summary>
        /// instanceId selects which running workflow receives the event.
        /// </summary>
        public DocumentEventArgs(Guid instanceId, IDocument document) : base(instanceId) {
            this.Document = document;
        }

        public IDocument Document { get; private set; }
    }
}
