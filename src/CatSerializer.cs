/*
 * Wraps a list of cats with a timestamp so they can be stored together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CatSerializer {

	public List<Cat> catData { get; set; }
	//公开DateTime类型的属性appPauseTime，保存App暂停时的时间
	public DateTime appPauseTime { get; set; }

	/// <summary>
	/// Leaves catData null and appPauseTime at its default.
	/// </summary>
	public CatSerializer() { }
	//构造函数初始化
	public CatSerializer(List<Cat> cats)
	{
		catData = cats;
		appPauseTime = DateTime.Now;//记录App暂停时的当前时间
	}
}
