namespace MIBERA.Workflow.Activities {

    /// <summary>
    /// String is the only member and the default, so every Parameter's Type is String.
    /// </summary>
    public enum ParameterType {
        String
    }

    // A control of the imported page whose value goes to the workflow's property of the same name.
    public class Parameter {
        public string Name { get; set; }

        public ParameterType Type { get; set; }

        // Used where the submitted form carries no value for the control.
        public string Value { get; set; }
    }
}
