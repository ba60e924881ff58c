// Namespaces that `using` lines name but that hold no type the code uses.
namespace Milenex.Invoices.Converters { }
namespace Milenex.Invoices.WebServices.Models.Response { }
