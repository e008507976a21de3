// The tests reach the parts' internal classes (sorters, factories, encryption, resize contexts, the native UI
// wrappers and their bridges, ArrayUtil).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
