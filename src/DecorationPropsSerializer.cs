/*
 * Pairs a hashtable of decoration props with a timestamp taken at construction.
 */
using System;
using System.Collections;

public class DecorationPropsSerializer
{
	public Hashtable propsData { get; set; }
	public DateTime appPauseTime { get; set; }

	public DecorationPropsSerializer() { }

	public DecorationPropsSerializer(Hashtable props)
	{
		propsData = props;
		appPauseTime = DateTime.Now;
	}
}
