@echo off
rem Removes this Windows user's Start menu shortcut and this app folder; the wallet is kept.
del "%APPDATA%\Microsoft\Windows\Start Menu\Programs\Dorvero Solo Miner.lnk" 2>nul
cd /d "%~dp0.."
(goto) 2>nul & rmdir /s /q "%~dp0"
