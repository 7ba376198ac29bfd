/*
 * A concrete entity block whose Name assignment also fills LibraryName through the base setter.
 */
namespace SystemC2XML
{
    public class EntityDeclaration : BlockDeclaration
    {
        public EntityDeclaration()
        {

        }
    }
}
