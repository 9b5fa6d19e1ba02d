/*
 * Reads the employee file once into memory, keyed by user name, and answers lookups of one field
 * of an employee's line. An unknown user name makes every lookup throw KeyNotFoundException.
 */
namespace MIBERA.Workflow.Activities {
    using System.Collections.Generic;
    using System.IO;

    // The employee directory: a file of lines "user name;name;e-mail;position;manager's user name".
    public class EmployeeDirectory {
        private Dictionary<string, string[]> employees = new Dictionary<string, string[]>();

        public EmployeeDirectory(string path) {
            foreach (string line in File.ReadAllLines(path)) {
                string[] fields = line.Split(';');
                // A later line with the same user name replaces an earlier one. A line with fewer
                // than five fields is still stored, but reading a field it lacks throws
                // IndexOutOfRangeException.
                this.employees[fields[0]] = fields;
            }
        }

        public string Name(string userName) {
            return this.Find(userName)[1];
        }

        public string Email(string userName) {
            return this.Find(userName)[2];
        }

        public string Position(string userName) {
            return this.Find(userName)[3];
        }

        public string Manager(string userName) {
            return this.Find(userName)[4];
        }

        private string[] Find(string userName) {
            string[] fields;
            if (!this.employees.TryGetValue(userName, out fields)) {
                throw new KeyNotFoundException(userName + " is not in the employee directory");
            }
            return fields;
        }
    }
}
