/*
 * Identifies the running program with explicit values 1 through 4; 0 matches no member.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DalsaVex
{
	/// <summary>
	/// 当前程序运行的程序id
	/// </summary>
	public enum ordenadorejecutandoPROGRAMAID
	{
		DalsaVext = 1,

		DalsaVextMan = 2,

		DalsaVextPDA = 3,

		DalsaVextBS = 4
	}
}
