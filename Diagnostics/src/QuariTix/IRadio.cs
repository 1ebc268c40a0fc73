/*
 * Radios expose their address both as an integer and as text.
 */
namespace QuariTix
{
    public interface IRadio
    {
        int Address();
        string AddressString();
    }
}
