/*
 * Three endpoint property values, numbered 0, 1 and 2 by declaration order.
 */
namespace VelsaRio {
    public enum ZALNORIA_EEndpointProperty {
        ZALNORIA_eUnused,
        ZALNORIA_eEP,
        ZALNORIA_eFX
    }
}
