namespace MIBERA.Workflow.DocumentBase {

    // A submitted user form.
    public interface IDocument {
        // The value the form sent for the control of this name; null where none was sent.
        string this[string name] { get; }
    }
}
