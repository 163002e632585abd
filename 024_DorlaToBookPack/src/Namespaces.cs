// Namespaces that the files of this part name in their using lines and that hold no type here;
// declared so that those lines compile.
namespace DorlaTo.BookPack.Tools { }
namespace DorlaTo.BookPack.Crypt { }
namespace DorlaTo.BookPack.Crypt.Weikey { }
namespace DorlaTo.BookPack.Do.Db { }
namespace DorlaTo.BookPack.Do.Doc { }
namespace DorlaTo.Core.OutInterface { }
