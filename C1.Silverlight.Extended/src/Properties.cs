using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("C1.Silverlight.Extended.Tests")]
