// Stand-in for System.Workflow.Runtime of .NET Framework's Windows Workflow Foundation 3 (WF3),
// which does not run here: only the members this project calls, with WF3's names and signatures,
// written from their callers. It runs synchronously, as WF3's manual scheduler does: Start() runs
// until the workflow waits for an event, and a raised event runs it on to its next wait.
namespace System.Workflow.Runtime {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    public class WorkflowRuntime {
        private List<object> services = new List<object>();
        private Dictionary<Guid, WorkflowInstance> instances = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        public void AddService(object service) {
            ExternalDataExchangeService exchange = service as ExternalDataExchangeService;
            if (exchange != null) {
                exchange.runtime = this;
            }
            this.services.Add(service);
        }

        public object GetService(Type serviceType) {
            return this.services.Find(serviceType.IsInstanceOfType);
        }

        // Nothing to start: instances run on the caller's thread.
        public void StartRuntime() {
        }

        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues) {
            Activity workflow = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues) {
                workflowType.GetProperty(argument.Key).SetValue(workflow, argument.Value, null);
            }
            WorkflowInstance instance = new WorkflowInstance(this, workflow);
            this.instances.Add(instance.InstanceId, instance);
            return instance;
        }

        public WorkflowInstance GetWorkflow(Guid instanceId) {
            return this.instances[instanceId];
        }

        internal void OnCompleted(Dictionary<string, object> outputParameters) {
            if (this.WorkflowCompleted != null) {
                this.WorkflowCompleted(this, new WorkflowCompletedEventArgs(outputParameters));
            }
        }

        internal void OnTerminated(Exception exception) {
            if (this.WorkflowTerminated != null) {
                this.WorkflowTerminated(this, new WorkflowTerminatedEventArgs(exception));
            }
        }
    }

    public sealed class WorkflowInstance {
        private WorkflowRuntime runtime;
        private Activity workflow;
        private List<Activity> pending = new List<Activity>();
        private ListenActivity waiting;

        internal WorkflowInstance(WorkflowRuntime runtime, Activity workflow) {
            this.runtime = runtime;
            this.workflow = workflow;
            this.InstanceId = Guid.NewGuid();
            workflow.instanceId = this.InstanceId;
        }

        public Guid InstanceId { get; private set; }

        public void Start() {
            this.pending.Add(this.workflow);
            this.Run();
        }

        // The first branch of the waiting listen whose event this is runs; the others are dropped.
        internal void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e) {
            // An event raised while no listen waits fails with NullReferenceException here, and
            // one that no branch handles is silently dropped; WF3 reports an undeliverable event
            // to the raiser with EventDeliveryFailedException.
            foreach (EventDrivenActivity branch in this.waiting.Activities) {
                HandleExternalEventActivity handler = (HandleExternalEventActivity)branch.Activities[0];
                if (handler.InterfaceType == interfaceType && handler.EventName == eventName) {
                    handler.received = e;
                    this.waiting = null;
                    this.pending.InsertRange(0, branch.Activities);
                    this.Run();
                    return;
                }
            }
        }

        // A composite runs its children in order; a listen stops the run until one of its events comes.
        private void Run() {
            try {
                while (this.waiting == null && this.pending.Count > 0) {
                    Activity activity = this.pending[0];
                    this.pending.RemoveAt(0);
                    if (activity is ListenActivity) {
                        this.waiting = (ListenActivity)activity;
                    } else if (activity is CompositeActivity) {
                        this.pending.InsertRange(0, ((CompositeActivity)activity).Activities);
                    } else {
                        activity.RunExecute(new ActivityExecutionContext(this.runtime));
                    }
                }
            } catch (Exception exception) {
                this.pending.Clear();
                this.runtime.OnTerminated(exception);
                return;
            }
            if (this.waiting == null) {
                Dictionary<string, object> outputs = new Dictionary<string, object>();
                foreach (PropertyInfo property in this.workflow.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
                    outputs[property.Name] = property.GetValue(this.workflow, null);
                }
                this.runtime.OnCompleted(outputs);
            }
        }
    }

    public class WorkflowCompletedEventArgs : EventArgs {
        internal WorkflowCompletedEventArgs(Dictionary<string, object> outputParameters) {
            this.OutputParameters = outputParameters;
        }

        public Dictionary<string, object> OutputParameters { get; private set; }
    }

    public class WorkflowTerminatedEventArgs : EventArgs {
        internal WorkflowTerminatedEventArgs(Exception exception) {
            this.Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
