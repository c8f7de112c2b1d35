/*
 * Holds scene numbers for the left, right and back moves, plus an event flag, an event number and
 * a second back number. The constructor takes left before right, while the fields list right
 * first.
 */
using UnityEngine;

public class MoveButtonInfo
{
	public int 					rightNo;					// 右に行ったときのシーン№
	public int 					leftNo;						// 左に行ったとき
	public int 					backNo;						// 後ろに行ったとき

	public bool					onEventBack;				// イベント戻る
	public int 					eventNo;					// 対象イベント
	public int 					eventBackNo;				// 後ろに行ったとき

	public MoveButtonInfo(int _leftNo, int _rightNo, int _backNo, bool _onEventBack, int _eventNo, int _eventBackNo)
	{
		leftNo					= _leftNo;
		rightNo					= _rightNo;
		backNo					= _backNo;
		onEventBack				= _onEventBack;
		eventNo					= _eventNo;
		eventBackNo				= _eventBackNo;
	}

}
