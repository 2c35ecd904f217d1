namespace ObvaRo.Enum
{
    /// <summary>
    /// Trailing comments name the object type each value belongs to.
    /// </summary>
    public enum eValue
    {
        status,         //virtual_light
        intensity,      //virtual_light(dimming)
        temperature,    //temperature_sensor
        percentuage,    //shade
        rgb,            //virtual_light_RGB

        level,
        releUp,         //shade
        releDown,       //shade
        valueR,
        valueG,
        valueB,

        unlock,         //door_opener
        sensor,         //current_sensor
        alarm,          //presence_sensor
        delay,
        VO_SENSOR_TRIGGER_ENABLED,  //scenario step that switches a sensor trigger on or off
    }
}
