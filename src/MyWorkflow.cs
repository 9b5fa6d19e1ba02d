/*
 * Defines an approval workflow as a tree of activities built in code, plus dependency properties
 * that hold form values, the initiator and the document for each instance. The constructor builds
 * the tree: an import-page step, then a manager step keyed on the initiator, then up to three
 * nested rounds. In each round a listen waits for an approve or a reject event raised through
 * IDocumentService. Approval runs that branch's employee steps and moves on to the next listen.
 * Rejection runs that branch's initiator, employee or manager steps, and nothing follows them. All
 * three manager steps read the shared Initiator property through activity bindings.
 */
namespace MIBERA {
    using System;
    using System.Collections.Generic;
    using System.Workflow.ComponentModel;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Design;
    using MIBERA.Workflow.Activities;
    using MIBERA.Workflow.DocumentBase;
    

    /// <summary>
    /// Its three top-level children are added in order at the end of InitializeComponent: import
    /// page first, then managerActivity1, then listenActivity1.
    /// </summary>
    public class MyWorkflow : SquentialWF {
        /// <summary>
        /// The name passed to Register matches the property name, and the import page's parameter
        /// list refers to this value by that same string.
        /// </summary>
        public static DependencyProperty wfTextBoxOnly12157Property = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly12157", typeof(string), typeof(MyWorkflow));

        public string wfTextBoxOnly12157 {
            get {
                return ((string)(base.GetValue(MyWorkflow.wfTextBoxOnly12157Property)));
            }
            set {
                base.SetValue(MyWorkflow.wfTextBoxOnly12157Property, value);
            }
        }

        /// <summary>
        /// InitializeComponent neither sets nor binds WFInstanceID or Document, so their values
        /// arrive only through these setters.
        /// </summary>
        public static DependencyProperty WFInstanceIDProperty = System.Workflow.ComponentModel.DependencyProperty.Register("WFInstanceID", typeof(System.Guid), typeof(MyWorkflow));

        public System.Guid WFInstanceID {
            get {
                return ((System.Guid)(base.GetValue(MyWorkflow.WFInstanceIDProperty)));
            }
            set {
                base.SetValue(MyWorkflow.WFInstanceIDProperty, value);
            }
        }

        /// <summary>
        /// Each ActivityBind in InitializeComponent names MyWorkflow with path Initiator, so every
        /// manager activity's EmployeeUserName resolves to this value. Renaming the property breaks
        /// all three bindings.
        /// </summary>
        public static DependencyProperty InitiatorProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Initiator", typeof(string), typeof(MyWorkflow));

        public string Initiator {
            get {
                return ((string)(base.GetValue(MyWorkflow.InitiatorProperty)));
            }
            set {
                base.SetValue(MyWorkflow.InitiatorProperty, value);
            }
        }

        /// <summary>
        /// The approve and reject activities each have their own Document set to null instead of a
        /// binding to this property.
        /// </summary>
        public static DependencyProperty DocumentProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Document", typeof(MIBERA.Workflow.DocumentBase.IDocument), typeof(MyWorkflow));

        public MIBERA.Workflow.DocumentBase.IDocument Document {
            get {
                return ((MIBERA.Workflow.DocumentBase.IDocument)(base.GetValue(MyWorkflow.DocumentProperty)));
            }
            set {
                base.SetValue(MyWorkflow.DocumentProperty, value);
            }
        }

        /// <summary>
        /// Value and Text are stored as separate strings. Neither this pair nor the drop-down pair
        /// appears in the import page's parameter list.
        /// </summary>
        public static DependencyProperty wfAutoCompleteControl11974ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl11974Value", typeof(string), typeof(MyWorkflow));

        public string wfAutoCompleteControl11974Value {
            get {
                return ((string)(base.GetValue(MyWorkflow.wfAutoCompleteControl11974ValueProperty)));
            }
            set {
                base.SetValue(MyWorkflow.wfAutoCompleteControl11974ValueProperty, value);
            }
        }

        public static DependencyProperty wfAutoCompleteControl11974TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl11974Text", typeof(string), typeof(MyWorkflow));

        public string wfAutoCompleteControl11974Text {
            get {
                return ((string)(base.GetValue(MyWorkflow.wfAutoCompleteControl11974TextProperty)));
            }
            set {
                base.SetValue(MyWorkflow.wfAutoCompleteControl11974TextProperty, value);
            }
        }

        public static DependencyProperty wfDropDownList12054ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfDropDownList12054Value", typeof(string), typeof(MyWorkflow));

        public string wfDropDownList12054Value {
            get {
                return ((string)(base.GetValue(MyWorkflow.wfDropDownList12054ValueProperty)));
            }
            set {
                base.SetValue(MyWorkflow.wfDropDownList12054ValueProperty, value);
            }
        }

        public static DependencyProperty wfDropDownList12054TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfDropDownList12054Text", typeof(string), typeof(MyWorkflow));

        public string wfDropDownList12054Text {
            get {
                return ((string)(base.GetValue(MyWorkflow.wfDropDownList12054TextProperty)));
            }
            set {
                base.SetValue(MyWorkflow.wfDropDownList12054TextProperty, value);
            }
        }

        /// <summary>
        /// chkDelete is typed string rather than bool. It is listed with wfTextBoxOnly12157 as a
        /// String parameter of the import page.
        /// </summary>
        public static DependencyProperty chkDeleteProperty = System.Workflow.ComponentModel.DependencyProperty.Register("chkDelete", typeof(string), typeof(MyWorkflow));

        public string chkDelete {
            get {
                return ((string)(base.GetValue(MyWorkflow.chkDeleteProperty)));
            }
            set {
                base.SetValue(MyWorkflow.chkDeleteProperty, value);
            }
        }

        public static DependencyProperty wfTextBoxOnly119734026fProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly119734026f", typeof(string), typeof(MyWorkflow));

        public string wfTextBoxOnly119734026f {
            get {
                return ((string)(base.GetValue(MyWorkflow.wfTextBoxOnly119734026fProperty)));
            }
            set {
                base.SetValue(MyWorkflow.wfTextBoxOnly119734026fProperty, value);
            }
        }

        public static DependencyProperty wfTextBoxOnly11973Property = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly11973", typeof(string), typeof(MyWorkflow));

        public string wfTextBoxOnly11973 {
            get {
                return ((string)(base.GetValue(MyWorkflow.wfTextBoxOnly11973Property)));
            }
            set {
                base.SetValue(MyWorkflow.wfTextBoxOnly11973Property, value);
            }
        }

        /// <summary>
        /// Builds the whole activity tree on every construction, so each instance owns its own
        /// activity objects.
        /// </summary>
        public MyWorkflow() {
            InitializeComponent();
        }

        /// <summary>
        /// CanModifyActivities is switched on before children are added and off at the end, which
        /// locks the tree; adding activities later throws unless it is switched back on. Branches
        /// are built leaves-upward, so each listen receives fully assembled event-driven children.
        /// The import page submits through btnSubmit with two empty-string parameters. The approve
        /// and reject activities share IDocumentService and differ only in EventName and
        /// ActionTitle.
        /// </summary>
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            MIBERA.Workflow.Activities.Parameter parameter1 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter2 = new MIBERA.Workflow.Activities.Parameter();
            System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter> list1 = new System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter>();
            this.employeeActivity6 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.rejectDocumentActivity3 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.initiatorActivity2 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.employeeActivity8 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity7 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.approveDocumentActivity3 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity6 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity5 = new System.Workflow.Activities.EventDrivenActivity();
            this.managerActivity3 = new MIBERA.Workflow.Activities.ManagerActivity();
            this.employeeActivity5 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.rejectDocumentActivity2 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.listenActivity3 = new System.Workflow.Activities.ListenActivity();
            this.employeeActivity4 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.approveDocumentActivity2 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity4 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity3 = new System.Workflow.Activities.EventDrivenActivity();
            this.managerActivity2 = new MIBERA.Workflow.Activities.ManagerActivity();
            this.initiatorActivity1 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.rejectDocumentActivity1 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.listenActivity2 = new System.Workflow.Activities.ListenActivity();
            this.employeeActivity3 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity2 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity1 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.approveDocumentActivity1 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity1 = new System.Workflow.Activities.EventDrivenActivity();
            this.listenActivity1 = new System.Workflow.Activities.ListenActivity();
            this.managerActivity1 = new MIBERA.Workflow.Activities.ManagerActivity();
            this.importPageActivity1 = new MIBERA.Workflow.Activities.ImportPageActivity();
            // 
            // employeeActivity6
            // 
            this.employeeActivity6.EmployeeName = "John Sample Doe";
            this.employeeActivity6.Name = "employeeActivity6";
            this.employeeActivity6.UserEmail = "j.doe@company.example";
            this.employeeActivity6.UserName = "JDOE";
            // 
            // rejectDocumentActivity3
            // 
            this.rejectDocumentActivity3.ActionTitle = "Reject";
            this.rejectDocumentActivity3.Document = null;
            this.rejectDocumentActivity3.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity3.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity3.Name = "rejectDocumentActivity3";
            // 
            // initiatorActivity2
            // 
            this.initiatorActivity2.Name = "initiatorActivity2";
            // 
            // employeeActivity8
            // 
            this.employeeActivity8.EmployeeName = "Jane Sample Roe";
            this.employeeActivity8.Name = "employeeActivity8";
            this.employeeActivity8.UserEmail = "j.roe@company.example";
            this.employeeActivity8.UserName = "JROE";
            // 
            // employeeActivity7
            // 
            this.employeeActivity7.EmployeeName = "John Sample Doe";
            this.employeeActivity7.Name = "employeeActivity7";
            this.employeeActivity7.UserEmail = "j.doe@company.example";
            this.employeeActivity7.UserName = "JDOE";
            // 
            // approveDocumentActivity3
            // 
            this.approveDocumentActivity3.ActionTitle = "Approve";
            this.approveDocumentActivity3.Document = null;
            this.approveDocumentActivity3.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity3.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity3.Name = "approveDocumentActivity3";
            // 
            // eventDrivenActivity6
            // 
            this.eventDrivenActivity6.Activities.Add(this.rejectDocumentActivity3);
            this.eventDrivenActivity6.Activities.Add(this.employeeActivity6);
            this.eventDrivenActivity6.Name = "eventDrivenActivity6";
            // 
            // eventDrivenActivity5
            // 
            this.eventDrivenActivity5.Activities.Add(this.approveDocumentActivity3);
            this.eventDrivenActivity5.Activities.Add(this.employeeActivity7);
            this.eventDrivenActivity5.Activities.Add(this.employeeActivity8);
            this.eventDrivenActivity5.Activities.Add(this.initiatorActivity2);
            this.eventDrivenActivity5.Name = "eventDrivenActivity5";
            // 
            // managerActivity3
            // 
            activitybind1.Name = "MyWorkflow";
            activitybind1.Path = "Initiator";
            this.managerActivity3.ManagerEmail = null;
            this.managerActivity3.ManagerUserName = null;
            this.managerActivity3.Name = "managerActivity3";
            this.managerActivity3.Position = "";
            this.managerActivity3.SetBinding(MIBERA.Workflow.Activities.ManagerActivity.EmployeeUserNameProperty, activitybind1);
            // 
            // employeeActivity5
            // 
            this.employeeActivity5.EmployeeName = "John Sample Doe";
            this.employeeActivity5.Name = "employeeActivity5";
            this.employeeActivity5.UserEmail = "j.doe@company.example";
            this.employeeActivity5.UserName = "JDOE";
            // 
            // rejectDocumentActivity2
            // 
            this.rejectDocumentActivity2.ActionTitle = "Reject";
            this.rejectDocumentActivity2.Document = null;
            this.rejectDocumentActivity2.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity2.Name = "rejectDocumentActivity2";
            // 
            // listenActivity3
            // 
            this.listenActivity3.Activities.Add(this.eventDrivenActivity5);
            this.listenActivity3.Activities.Add(this.eventDrivenActivity6);
            this.listenActivity3.Name = "listenActivity3";
            // 
            // employeeActivity4
            // 
            this.employeeActivity4.EmployeeName = "Max Sample Mustermann";
            this.employeeActivity4.Name = "employeeActivity4";
            this.employeeActivity4.UserEmail = "m.mustermann@company.example";
            this.employeeActivity4.UserName = "MMUSTERMANN";
            // 
            // approveDocumentActivity2
            // 
            this.approveDocumentActivity2.ActionTitle = "Approve";
            this.approveDocumentActivity2.Document = null;
            this.approveDocumentActivity2.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity2.Name = "approveDocumentActivity2";
            // 
            // eventDrivenActivity4
            // 
            this.eventDrivenActivity4.Activities.Add(this.rejectDocumentActivity2);
            this.eventDrivenActivity4.Activities.Add(this.employeeActivity5);
            this.eventDrivenActivity4.Activities.Add(this.managerActivity3);
            this.eventDrivenActivity4.Name = "eventDrivenActivity4";
            // 
            // eventDrivenActivity3
            // 
            this.eventDrivenActivity3.Activities.Add(this.approveDocumentActivity2);
            this.eventDrivenActivity3.Activities.Add(this.employeeActivity4);
            this.eventDrivenActivity3.Activities.Add(this.listenActivity3);
            this.eventDrivenActivity3.Name = "eventDrivenActivity3";
            // 
            // managerActivity2
            // 
            activitybind2.Name = "MyWorkflow";
            activitybind2.Path = "Initiator";
            this.managerActivity2.ManagerEmail = "";
            this.managerActivity2.ManagerUserName = null;
            this.managerActivity2.Name = "managerActivity2";
            this.managerActivity2.Position = "";
            this.managerActivity2.SetBinding(MIBERA.Workflow.Activities.ManagerActivity.EmployeeUserNameProperty, activitybind2);
            // 
            // initiatorActivity1
            // 
            this.initiatorActivity1.Name = "initiatorActivity1";
            // 
            // rejectDocumentActivity1
            // 
            this.rejectDocumentActivity1.ActionTitle = "Reject";
            this.rejectDocumentActivity1.Document = null;
            this.rejectDocumentActivity1.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity1.Name = "rejectDocumentActivity1";
            // 
            // listenActivity2
            // 
            this.listenActivity2.Activities.Add(this.eventDrivenActivity3);
            this.listenActivity2.Activities.Add(this.eventDrivenActivity4);
            this.listenActivity2.Name = "listenActivity2";
            // 
            // employeeActivity3
            // 
            this.employeeActivity3.EmployeeName = "John Sample Doe";
            this.employeeActivity3.Name = "employeeActivity3";
            this.employeeActivity3.UserEmail = "j.doe@company.example";
            this.employeeActivity3.UserName = "JDOE";
            // 
            // employeeActivity2
            // 
            this.employeeActivity2.EmployeeName = "Max Sample Mustermann";
            this.employeeActivity2.Name = "employeeActivity2";
            this.employeeActivity2.UserEmail = "m.mustermann@company.example";
            this.employeeActivity2.UserName = "MMUSTERMANN";
            // 
            // employeeActivity1
            // 
            this.employeeActivity1.EmployeeName = "Jane Sample Roe";
            this.employeeActivity1.Name = "employeeActivity1";
            this.employeeActivity1.UserEmail = "j.roe@company.example";
            this.employeeActivity1.UserName = "JROE";
            // 
            // approveDocumentActivity1
            // 
            this.approveDocumentActivity1.ActionTitle = "Approve";
            this.approveDocumentActivity1.Document = null;
            this.approveDocumentActivity1.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity1.Name = "approveDocumentActivity1";
            // 
            // eventDrivenActivity2
            // 
            this.eventDrivenActivity2.Activities.Add(this.rejectDocumentActivity1);
            this.eventDrivenActivity2.Activities.Add(this.initiatorActivity1);
            this.eventDrivenActivity2.Activities.Add(this.managerActivity2);
            this.eventDrivenActivity2.Name = "eventDrivenActivity2";
            // 
            // eventDrivenActivity1
            // 
            this.eventDrivenActivity1.Activities.Add(this.approveDocumentActivity1);
            this.eventDrivenActivity1.Activities.Add(this.employeeActivity1);
            this.eventDrivenActivity1.Activities.Add(this.employeeActivity2);
            this.eventDrivenActivity1.Activities.Add(this.employeeActivity3);
            this.eventDrivenActivity1.Activities.Add(this.listenActivity2);
            this.eventDrivenActivity1.Name = "eventDrivenActivity1";
            // 
            // listenActivity1
            // 
            this.listenActivity1.Activities.Add(this.eventDrivenActivity1);
            this.listenActivity1.Activities.Add(this.eventDrivenActivity2);
            this.listenActivity1.Name = "listenActivity1";
            // 
            // managerActivity1
            // 
            activitybind3.Name = "MyWorkflow";
            activitybind3.Path = "Initiator";
            this.managerActivity1.ManagerEmail = null;
            this.managerActivity1.ManagerUserName = null;
            this.managerActivity1.Name = "managerActivity1";
            this.managerActivity1.Position = "";
            this.managerActivity1.SetBinding(MIBERA.Workflow.Activities.ManagerActivity.EmployeeUserNameProperty, activitybind3);
            // 
            // importPageActivity1
            // 
            this.importPageActivity1.ActionButton = "btnSubmit";
            parameter1.Name = "wfTextBoxOnly12157";
            parameter1.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter1.Value = "";
            parameter2.Name = "chkDelete";
            parameter2.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter2.Value = "";
            list1.Add(parameter1);
            list1.Add(parameter2);
            this.importPageActivity1.DynamicProperties = list1;
            this.importPageActivity1.FilePath = "C:\\inetpub\\wwwroot\\Workflow\\web\\UserForms\\testingforworkflowcycle.aspx";
            this.importPageActivity1.Name = "importPageActivity1";
            // 
            // MyWorkflow
            // 
            this.Activities.Add(this.importPageActivity1);
            this.Activities.Add(this.managerActivity1);
            this.Activities.Add(this.listenActivity1);
            this.Category = MIBERA.Workflow.DocumentBase.Category.General;
            this.Name = "MyWorkflow";
            this.CanModifyActivities = false;

        }

        #region Designer generated code
        
        /// <summary>
        /// The number suffixes do not follow execution order; for example, employeeActivity6 runs
        /// only after a rejection in the third round.
        /// </summary>
        private EmployeeActivity employeeActivity6;
        
        private RejectDocumentActivity rejectDocumentActivity3;
        
        private InitiatorActivity initiatorActivity2;
        
        private EmployeeActivity employeeActivity8;
        
        private EmployeeActivity employeeActivity7;
        
        private ApproveDocumentActivity approveDocumentActivity3;
        
        /// <summary>
        /// eventDrivenActivity6 is the reject branch of the third round, and employeeActivity6 is
        /// its only step after the event.
        /// </summary>
        private EventDrivenActivity eventDrivenActivity6;
        
        private EventDrivenActivity eventDrivenActivity5;
        
        private ManagerActivity managerActivity3;
        
        private EmployeeActivity employeeActivity5;
        
        private RejectDocumentActivity rejectDocumentActivity2;
        
        /// <summary>
        /// listenActivity3 is the last round. Its approve branch runs employeeActivity7,
        /// employeeActivity8 and then initiatorActivity2, ending the tree.
        /// </summary>
        private ListenActivity listenActivity3;
        
        private EmployeeActivity employeeActivity4;
        
        private ApproveDocumentActivity approveDocumentActivity2;
        
        private EventDrivenActivity eventDrivenActivity4;
        
        private EventDrivenActivity eventDrivenActivity3;
        
        private ManagerActivity managerActivity2;
        
        private InitiatorActivity initiatorActivity1;
        
        private RejectDocumentActivity rejectDocumentActivity1;
        
        /// <summary>
        /// listenActivity2 is reached only after approval in the first round. Its reject branch
        /// runs employeeActivity5 and then managerActivity3.
        /// </summary>
        private ListenActivity listenActivity2;
        
        private EmployeeActivity employeeActivity3;
        
        private EmployeeActivity employeeActivity2;
        
        private EmployeeActivity employeeActivity1;
        
        private ApproveDocumentActivity approveDocumentActivity1;
        
        private EventDrivenActivity eventDrivenActivity2;
        
        /// <summary>
        /// eventDrivenActivity1 is the approve branch of the first listen. Its first child must be
        /// the event activity, because the branch waits on that event before running its other
        /// children.
        /// </summary>
        private EventDrivenActivity eventDrivenActivity1;
        
        private ListenActivity listenActivity1;
        
        /// <summary>
        /// managerActivity1 runs after the import page and before the first listen, with no event
        /// to wait for.
        /// </summary>
        private ManagerActivity managerActivity1;
        
        private ImportPageActivity importPageActivity1;
        #endregion
    }
}
