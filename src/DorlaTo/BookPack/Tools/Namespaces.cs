// Namespaces that the files of this part name in their using lines and that no assembly at or
// below this one gives a type; declared so that those lines compile.
namespace DorlaTo.BookPack.Tools { }
namespace DorlaTo.BookPack.Crypt.Weikey { }
namespace DorlaTo.BookPack.Do.Db { }
namespace DorlaTo.BookPack.Do.Doc { }
namespace DorlaTo.Core.OutInterface { }
namespace DorlaTo.Common.Tools { }
namespace DorlaTo.Common.Default { }
namespace DorlaTo.ICore.IScript { }
namespace DorlaTo.ICore.ISystem { }
namespace DorlaTo.ICore.IOutside { }
namespace DorlaTo.ICore.BookInter { }
namespace DorlaTo.Define.BookV4 { }
namespace DorlaTo.Model.CourseV4 { }
namespace DorlaTo.Model.Query { }
namespace DorlaTo.Model.DAccess { }
namespace DorlaTo.DataAccess.DBCore { }
namespace DorlaTo.DataAccess.DBCore.Common { }
