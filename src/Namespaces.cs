// Namespaces that the program's files name only in `using` lines.
namespace alleTia.comercial { }
namespace alleTia.radioLibrary { }
namespace alleTia.admin { }
namespace alleTia.manager { }
namespace alleTia.Editor { }
namespace alleTia.clases.extensores { }
namespace alleTia.controles.Pisadores { }
namespace DbConexion { }
