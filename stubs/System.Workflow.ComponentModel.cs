// Stand-in for System.Workflow.ComponentModel of .NET Framework's Windows Workflow Foundation 3
// (WF3), which does not run here: only the members this project calls, with WF3's names and
// signatures, written from their callers. See README.md.
namespace System.Workflow.ComponentModel {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;

    public sealed class DependencyProperty {
        private Type propertyType;

        private DependencyProperty(Type propertyType) {
            this.propertyType = propertyType;
        }

        /// <summary>
        /// name and ownerType are ignored here, whereas WF3 records them on the DependencyProperty
        /// it returns.
        /// </summary>
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType) {
            return new DependencyProperty(propertyType);
        }

        internal object DefaultValue {
            get { return this.propertyType.IsValueType ? Activator.CreateInstance(this.propertyType) : null; }
        }
    }

    public abstract class DependencyObject {
        private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dependencyProperty) {
            object value;
            if (!this.values.TryGetValue(dependencyProperty, out value)) {
                return dependencyProperty.DefaultValue;
            }
            ActivityBind bind = value as ActivityBind;
            return bind == null ? value : bind.GetRuntimeValue((Activity)this);
        }

        public void SetValue(DependencyProperty dependencyProperty, object value) {
            this.values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind) {
            this.values[dependencyProperty] = bind;
        }
    }

    public sealed class ActivityBind {
        public string Name { get; set; }

        public string Path { get; set; }

        // The value of the property Path on the activity named Name in the same workflow.
        public object GetRuntimeValue(Activity activity) {
            // Path is read as one property name here, whereas WF3 also resolves a dotted member
            // path.
            Activity target = Find(activity.Root, this.Name);
            return target.GetType().GetProperty(this.Path).GetValue(target, null);
        }

        private static Activity Find(Activity activity, string name) {
            if (activity.Name == name) {
                return activity;
            }
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null) {
                foreach (Activity child in composite.Activities) {
                    Activity found = Find(child, name);
                    if (found != null) {
                        return found;
                    }
                }
            }
            return null;
        }
    }

    public enum ActivityExecutionStatus {
        Closed = 3
    }

    public class Activity : DependencyObject {
        internal Guid instanceId;

        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        public Guid WorkflowInstanceId {
            get { return this.Root.instanceId; }
        }

        internal Activity Root {
            get { return this.Parent == null ? this : this.Parent.Root; }
        }

        // WF3 declares Execute protected internal; protected here, so that the project's overrides
        // (compiled into the same assembly as this stand-in) keep the form they have against WF3.
        protected virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            return ActivityExecutionStatus.Closed;
        }

        internal void RunExecute(ActivityExecutionContext executionContext) {
            // The status Execute returns is ignored here, whereas WF3 keeps an activity that
            // returns Executing open until it closes itself.
            this.Execute(executionContext);
        }
    }

    public class CompositeActivity : Activity {
        public CompositeActivity() {
            this.Activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get; private set; }

        protected internal bool CanModifyActivities { get; set; }
    }

    public sealed class ActivityCollection : Collection<Activity> {
        private CompositeActivity owner;

        public ActivityCollection(CompositeActivity owner) {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item) {
            // The owner's CanModifyActivities is not checked here, whereas WF3 throws when
            // children are added while it is false.
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }

    public sealed class ActivityExecutionContext {
        private WorkflowRuntime runtime;

        internal ActivityExecutionContext(WorkflowRuntime runtime) {
            this.runtime = runtime;
        }

        // As in WF3, an external data exchange interface is served by the ExternalDataExchangeService.
        public T GetService<T>() {
            if (typeof(T).IsDefined(typeof(ExternalDataExchangeAttribute), false)) {
                return (T)this.GetService<ExternalDataExchangeService>().GetService(typeof(T));
            }
            return (T)this.runtime.GetService(typeof(T));
        }
    }
}

namespace System.Workflow.ComponentModel.Design {
}
