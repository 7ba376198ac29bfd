/*
 * Entity declaration that inherits everything from BlockDeclaration and adds nothing.
 */
namespace Verilog2XML
{
    public class EntityDeclaration : BlockDeclaration
    {
        public EntityDeclaration() {}
       
    }
}
