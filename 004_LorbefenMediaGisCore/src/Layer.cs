namespace Lorbefen.MediaGis.Core
{
}
