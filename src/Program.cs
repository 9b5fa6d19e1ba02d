/*
 * Hosts one MyWorkflow run on the console. It registers itself as the IDocumentService through an
 * ExternalDataExchangeService and adds the employee directory as a runtime service. It starts the
 * workflow with the initiator and the form document. It then turns each typed approve or reject
 * line into the matching event, until the workflow completes or terminates. SendDocument only
 * prints the recipient.
 */
namespace MIBERA {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using MIBERA.Workflow.Activities;
    using MIBERA.Workflow.DocumentBase;

    // The host: submits the user form to MyWorkflow, as testingforworkflowcycle.aspx does in the
    // product, then approves or rejects the document by the lines typed: approve, reject.
    public class Program : IDocumentService {
        public event EventHandler<DocumentEventArgs> RaiseApproveDocumentWorkflowEvent;

        public event EventHandler<DocumentEventArgs> RaiseRejectDocumentWorkflowEvent;

        public void SendDocument(Guid instanceId, string userName, string employeeName, string userEmail) {
            Console.WriteLine("sent to {0} ({1}, {2})", userName, employeeName, userEmail);
        }

        // Arguments: the initiator's user name, then the form's values as name=value.
        public static void Main(string[] args) {
            Program host = new Program();
            WorkflowRuntime runtime = new WorkflowRuntime();
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            runtime.AddService(exchange);
            // Adding the host hooks its two events, so raising either one delivers to the workflow
            // instance named in the event arguments.
            exchange.AddService(host);
            // employees.txt must sit beside the program; if it is missing, the EmployeeDirectory
            // constructor throws before any workflow is created.
            runtime.AddService(new EmployeeDirectory(Path.Combine(AppContext.BaseDirectory, "employees.txt")));
            // Either handler sets ended. With the runtime shown, the handlers run on this thread
            // inside Start or inside a raised event, so the read loop sees the flag on its next
            // check.
            bool ended = false;
            runtime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e) {
                Console.WriteLine("Workflow completed");
                foreach (KeyValuePair<string, object> output in e.OutputParameters) {
                    // Only string values are printed, which leaves out the form document and any
                    // property that is null.
                    if (output.Value is string) {
                        Console.WriteLine("{0}={1}", output.Key, output.Value);
                    }
                }
                ended = true;
            };
            runtime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e) {
                Console.WriteLine("Workflow terminated: " + e.Exception.Message);
                ended = true;
            };
            runtime.StartRuntime();

            FormDocument document = new FormDocument();
            // args[0] is the initiator, so form pairs start at index 1. Each pair is split at its
            // first '=' only, so "a=b=c" stores a as "b=c". A repeated name keeps its last value,
            // and an argument without '=' throws IndexOutOfRangeException.
            for (int i = 1; i < args.Length; i++) {
                string[] pair = args[i].Split(new char[] { '=' }, 2);
                document[pair[0]] = pair[1];
            }
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // CreateWorkflow sets these by name, so each key must match a public property of
            // MyWorkflow.
            parameters.Add("Initiator", args[0]);
            parameters.Add("Document", document);
            WorkflowInstance instance = runtime.CreateWorkflow(typeof(MyWorkflow), parameters);
            instance.Start();

            string line;
            // The loop stops once the workflow has ended or input runs out. Lines other than
            // approve and reject are ignored, and every event carries the same document object.
            while (!ended && (line = Console.ReadLine()) != null) {
                EventHandler<DocumentEventArgs> raise = null;
                if (line.Trim() == "approve") {
                    raise = host.RaiseApproveDocumentWorkflowEvent;
                } else if (line.Trim() == "reject") {
                    raise = host.RaiseRejectDocumentWorkflowEvent;
                }
                if (raise != null) {
                    raise(null, new DocumentEventArgs(instance.InstanceId, document));
                }
            }
        }
    }

    // The submitted form: the values given as name=value.
    public class FormDocument : Dictionary<string, string>, IDocument {
        /// <summary>
        /// This indexer returns null for a name that was not sent, where Dictionary's own indexer
        /// would throw. That null is what lets ImportPageActivity fall back to a parameter's Value.
        /// </summary>
        string IDocument.this[string name] {
            get {
                string value;
                this.TryGetValue(name, out value);
                return value;
            }
        }
    }
}
