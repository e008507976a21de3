// Lets the tests reach the designer's internal members (FormType, the registry helpers).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
