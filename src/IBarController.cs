/*
 * Contract for bar controllers: gender switching and quiz-mode button toggling.
 */
using UnityEngine;

public interface IBarController {
	void switchGender();
	void switchGenderToggle();
	
	void ToggleButtonsForQuizMode(bool val);
}
