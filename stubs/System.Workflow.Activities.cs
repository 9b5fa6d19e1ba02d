// Stand-in for System.Workflow.Activities of .NET Framework's Windows Workflow Foundation 3
// (WF3), which does not run here: only the members this project calls, with WF3's names and
// signatures, written from their callers. The runtime (WorkflowInstance) schedules these.
namespace System.Workflow.Activities {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;

    public class SequentialWorkflowActivity : CompositeActivity {
    }

    public sealed class ListenActivity : CompositeActivity {
    }

    public sealed class EventDrivenActivity : CompositeActivity {
    }

    public class HandleExternalEventActivity : Activity {
        internal ExternalDataEventArgs received;

        public string EventName { get; set; }

        public Type InterfaceType { get; set; }

        // Runs once the runtime has handed it the event it waited for.
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            this.OnInvoked(this.received);
            return ActivityExecutionStatus.Closed;
        }

        protected virtual void OnInvoked(EventArgs e) {
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute {
    }

    public class ExternalDataEventArgs : EventArgs {
        public ExternalDataEventArgs(Guid instanceId) {
            this.InstanceId = instanceId;
        }

        public Guid InstanceId { get; set; }
    }

    public class ExternalDataExchangeService {
        internal WorkflowRuntime runtime;
        private List<object> services = new List<object>();

        // Listens to every event of the service's [ExternalDataExchange] interfaces and hands
        // each raised event to the workflow instance that its arguments name.
        public void AddService(object service) {
            this.services.Add(service);
            foreach (Type contract in service.GetType().GetInterfaces()) {
                if (!contract.IsDefined(typeof(ExternalDataExchangeAttribute), false)) {
                    continue;
                }
                foreach (EventInfo raised in contract.GetEvents()) {
                    Action<object, ExternalDataEventArgs> deliver = delegate(object sender, ExternalDataEventArgs e) {
                        this.runtime.GetWorkflow(e.InstanceId).Deliver(contract, raised.Name, e);
                    };
                    raised.AddEventHandler(service, Delegate.CreateDelegate(raised.EventHandlerType, deliver.Target, deliver.Method));
                }
            }
        }

        public object GetService(Type serviceType) {
            return this.services.Find(serviceType.IsInstanceOfType);
        }
    }
}
