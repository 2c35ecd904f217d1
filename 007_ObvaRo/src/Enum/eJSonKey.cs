/*
 * Eighteen key members numbered 0 to 17; reordering or inserting members renumbers the later ones.
 */
namespace ObvaRo.Enum
{
    public enum eJSonKey
    {
        type,
        label,
        writeRequests,
        sequence,
        write_to,
        board_code,
        delay_from_previous,
        clusters,
        value,
        peripheral_data,
        variable_id,
        channel,
        time_protection,
        buildings,
        house,
        floors,
        voids,
        rooms,
    }
}
