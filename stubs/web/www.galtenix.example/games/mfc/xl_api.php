{"token": "abc", "id": "42", "pwd": "guestpwd"}
