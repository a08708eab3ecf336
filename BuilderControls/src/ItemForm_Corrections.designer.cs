using Configurator;

namespace BuilderControls
{
    partial class ItemForm
    {
    }
}
