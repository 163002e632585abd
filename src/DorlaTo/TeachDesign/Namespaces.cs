// Namespaces that files of this assembly import but that hold no type of their own here.
namespace DorlaTo.TeachDesign { }
namespace DorlaTo.Common.Tools { }
namespace DorlaTo.Teach.Service { }
namespace DorlaTo.Teach.Resource.Helper { }
namespace DorlaTo.Teach.UserControls { }
namespace DorlaTo.Teach.IService { }
namespace DorlaTo.Teach.Manager { }
namespace DorlaTo.Teach.ZenmeVexList.Model { }
