// Lets the tests reach the package's internal classes (SolutionListener, TelemetryLog).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
