// The tests reach the parts' internal classes (sorters, factories, encryption, resize contexts).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
