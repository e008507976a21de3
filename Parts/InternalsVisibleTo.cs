// The tests reach the parts' internal classes (the native UI wrappers and their bridges, ArrayUtil).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
