using System.Reflection;

[assembly: AssemblyProduct(".LogosLink \"Schlüsselfeld\"")]
