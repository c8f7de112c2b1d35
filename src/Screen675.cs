using UnityEngine;

/// <summary>
/// With all four drinks on their coasters, the table board turns over.
/// </summary>
public class Screen675 : ScreenController
{
	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		// 既に裏返しているなら終了
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE31] == Const.EventInfo.ON )
		{
			return;
		}

		GrpCafeTable cafeTable	= GameObject.FindWithTag( "CafeTable" ).GetComponent<GrpCafeTable>();
		cafeTable.TurnTableIta( TurnTableItaCallBack );
	}

	// テーブルの板をひっくり返した後の処理
	void TurnTableItaCallBack()
	{
		ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE31 );
	}
}
